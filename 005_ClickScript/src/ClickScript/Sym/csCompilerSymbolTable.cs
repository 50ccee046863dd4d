/*
 * Compile-time symbol table keyed by name and scope id. Enter_Scope and Exit_Scope keep a stack of
 * scope ids, and Add and Add_Parameter register symbols in the innermost scope. Get_Symbol
 * searches the open scopes from innermost outward, then any parent table. Variables get indices 0,
 * 1, 2 and so on, while parameters get negative indices, so Write_Global_Variables can select
 * scope-0 variables by index. A separate stack holds the current break-target rules.
 */
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.IO;
using ClickScript.Rules;

namespace ClickScript.Sym
{
    public class csCompilerSymbolTable
    {
        public const int kBadSymbolIndex = (-999);

        Stack<short> ScopeStack = new Stack<short>();
        /// <summary>
        /// Next scope id. It only ever increments, so each opened scope gets a distinct id; child
        /// tables start at 1.
        /// </summary>
        short ScopeCounter = 0;
        Dictionary<csSymbolKey, csSymbol> SymbolDictionary = new Dictionary<csSymbolKey, csSymbol>();
        csCompilerSymbolTable Parent = null;
        int VariableCount = 0;
        Stack<csRuleClass> BreakTargets = new Stack<csRuleClass>();

        public csCompilerSymbolTable(csCompilerSymbolTable parent_symbol_table)
        {
            this.Parent = parent_symbol_table;
            if (this.Parent != null)
            {
                ScopeCounter = 1;
            }
        }

        public int Count
        {
            get { return VariableCount; }
        }

        /// <summary>
        /// The innermost open scope id, or 0 when none is open.
        /// </summary>
        public short Scope
        {
            get
            {
                if (ScopeStack.Count == 0)
                {
                    return (0);
                }
                return ScopeStack.Peek(); 
            }
        }

        public void Enter_Scope()
        {
            ScopeStack.Push(ScopeCounter++);
        }

        public void Exit_Scope()
        {
            ScopeStack.Pop();
        }

        int ParameterCount = -1;
        int CurrentParameter = 0;
        /// <summary>
        /// Must be called before Add_Parameter so the last parameter gets -1; example: count 3
        /// gives indices -3, -2 and -1.
        /// </summary>
        public void Set_Parameter_Count(int count)
        {
            ParameterCount = count;
        }
        public csSymbol Add_Parameter(string name, csValueType type)
        {
            csSymbolKey key = new csSymbolKey(name, Scope);
            csSymbol symbol;
            // Adding the same name again in the same scope returns the existing symbol unchanged,
            // keeping its type and index.
            if (SymbolDictionary.TryGetValue(key, out symbol) == true)
            {
                return symbol;
            } 
            
            symbol = new csSymbol();
            symbol.Name = name;
            symbol.Type = type;
            symbol.InitialValueExpression = null;
            symbol.Scope = Scope;
            symbol.SymbolIndex = CurrentParameter - ParameterCount;
            ++CurrentParameter;
            SymbolDictionary.Add(key, symbol);
            return (symbol);
        }

        public csSymbol Add(string name, csValueType type, csRuleClass initial_value_expression)
        {
            csSymbolKey key = new csSymbolKey(name, Scope);
            csSymbol symbol;
            if (SymbolDictionary.TryGetValue(key, out symbol) == true)
            {
                return symbol;
            } 
            
            symbol = new csSymbol();
            symbol.Name = name;
            symbol.Type = type;
            symbol.InitialValueExpression = initial_value_expression;
            symbol.Scope = Scope;
            // The post-increment keeps indices dense from 0 and makes Count the number of
            // variables added.
            symbol.SymbolIndex = VariableCount++;
            SymbolDictionary.Add(key, symbol);
            return (symbol);
        }

        public csSymbol Add_Implied_Variable(csValueType type)
        {
            // The name uses the current count, for example "_implied_4" when four variables exist,
            // so it differs from other implied names in this table.
            string new_name = string.Format("_implied_{0}", VariableCount);
            return Add(new_name, type, null);
        }

        public csSymbol Get_Symbol(string name)
        {
            csSymbol symbol;
            // Stack enumeration runs from the top, so inner scopes shadow outer ones. Scopes not
            // on the stack are not searched, including scope 0 unless it was pushed.
            foreach (short scope in ScopeStack)
            {
                if (SymbolDictionary.TryGetValue(new csSymbolKey(name, scope), out symbol))
                {
                    return (symbol);
                }
            }

            if (Parent != null)
            {
                return (Parent.Get_Symbol(name));
            }
            return (null);
        }

        public void Write_Global_Variables(BinaryWriter buffer, XmlDocument xml_doc, XmlNode node)
        {
            XmlNode globalVariablesNode = xml_doc.CreateNode(XmlNodeType.Element, "GlobalVariables", null);
            node.AppendChild(globalVariablesNode);

            // Takes only scope-0 symbols with non-negative indices, in index order, so the written
            // order matches the slots.
            List<csSymbol> global_symbols = (from symbol in SymbolDictionary.Values where symbol.Scope == 0 && symbol.SymbolIndex >= 0 orderby symbol.SymbolIndex select symbol).ToList();
            // Binary layout: an int32 count, then each variable's type value.
            buffer.Write(global_symbols.Count);
            foreach (csSymbol symbol in global_symbols)
            {
                XmlNode variableNode = xml_doc.CreateNode(XmlNodeType.Element, "Variable", null);
                XmlAttribute nameAttribute = xml_doc.CreateAttribute("Name");
                XmlAttribute typeAttribute = xml_doc.CreateAttribute("Type");

                nameAttribute.Value = symbol.Name;
                typeAttribute.Value = symbol.Type.ToString();

                variableNode.Attributes.Append(nameAttribute);
                variableNode.Attributes.Append(typeAttribute);
                globalVariablesNode.AppendChild(variableNode);

                buffer.Write(symbol.Type.Value);
            }
        }

        public void Push_Break_Target(csRuleClass break_target)
        {
            BreakTargets.Push(break_target);
        }

        public void Pop_Break_Target()
        {
            BreakTargets.Pop();
        }

        /// <summary>
        /// Peek throws when no target has been pushed, so callers must be inside a matching
        /// Push_Break_Target.
        /// </summary>
        public csRuleClass Get_Current_Break_Target()
        {
            return (BreakTargets.Peek());
        }
    };
} // namespace ClickScript.Sym
