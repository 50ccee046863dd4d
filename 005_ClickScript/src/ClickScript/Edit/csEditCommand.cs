/*
 * Undoable edits to a tree of rules, each class a Do and Undo pair whose steps mirror each other
 * in reverse order. Each command stores at construction the parent rule, the child index and the
 * rule objects involved. Undo therefore puts back the same objects it took out, not new ones.
 * Structural commands pair Insert_Rule with SetupDisplay and Remove_Rule_At with TearDownDisplay,
 * then ask the affected rule to refresh. Stored indices only match the tree state they were
 * captured from, so Do and Undo must run in stack order, as csEditContextClass runs them.
 */
using ClickScript.Rules;
using System.Reflection;

namespace ClickScript.Edit {
    /// <summary>
    /// Base for every undo step: Undo must return the rule tree to the state it had before the
    /// matching Do.
    /// </summary>
    public abstract class csEditCommandClass {
        public abstract void Do();
        public abstract void Undo();
    }

    public class csInsertRuleClass : csEditCommandClass {
        private csRuleClass RuleToInsert;
        private csRuleClass Target;
        private int Index;

        /// <summary>
        /// index is the position in target's child list; Undo removes at that same position, so it
        /// relies on the list looking as Do left it.
        /// </summary>
        public csInsertRuleClass(csRuleClass target, int index, csRuleClass rule_to_insert) {
            Target = target;
            Index = index;
            RuleToInsert = rule_to_insert;
        }

        public override void Do() {
            Target.Insert_Rule(Index, RuleToInsert);
            // The inserted rule gets the parent's EditContext, so it is drawn in the same editor
            // as its parent.
            RuleToInsert.SetupDisplay(Target.EditContext);
            Target.RequestDisplayUpdate();
        }

        public override void Undo() {
            // Steps run in reverse order of Do: first remove from the list, then release the
            // rule's display.
            Target.Remove_Rule_At(Index);
            RuleToInsert.TearDownDisplay();
            Target.RequestDisplayUpdate();
        }
    }
    public class csMoveRuleClass : csEditCommandClass {
        private csRuleClass RuleToMove;
        private csRuleClass Source;
        private csRuleClass Destination;
        private int SourceIndex;
        private int DestinationIndex;

        /// <summary>
        /// Do removes first and inserts second, so DestinationIndex counts positions after the
        /// removal; moving the item at 1 to the end of a 4-item list within one rule needs
        /// DestinationIndex 3, not 4.
        /// </summary>
        public csMoveRuleClass(csRuleClass rule_to_move, csRuleClass source_rule, int source_index, csRuleClass destination_rule, int destination_index) {
            RuleToMove = rule_to_move;
            Source = source_rule;
            Destination = destination_rule;
            SourceIndex = source_index;
            DestinationIndex = destination_index;
        }

        public override void Do() {
            Source.Remove_Rule_At(SourceIndex);
            // Parent is pointed at the new owner before insertion; Undo points it back at Source.
            RuleToMove.Parent = Destination;
            Destination.Insert_Rule(DestinationIndex, RuleToMove);
            // The moved rule keeps its display controls across the move; only Source is asked to
            // refresh.
            Source.RequestDisplayUpdate();
        }

        public override void Undo() {
            Destination.Remove_Rule_At(DestinationIndex);
            RuleToMove.Parent = Source;
            Source.Insert_Rule(SourceIndex, RuleToMove);
            Source.RequestDisplayUpdate();
        }
    }
    public class csDeleteRuleClass : csEditCommandClass {
        private csRuleClass RuleToDelete;
        private csRuleClass Target;
        private int Index;

        public csDeleteRuleClass(csRuleClass target, int index, csRuleClass rule_to_delete) {
            Target = target;
            Index = index;
            RuleToDelete = rule_to_delete;
        }

        public override void Do() {
            Target.Remove_Rule_At(Index);
            RuleToDelete.TearDownDisplay();
            Target.RequestDisplayUpdate();
        }

        public override void Undo() {
            // Undo reinserts the same object that Do removed, at its old index, and rebuilds its
            // display.
            Target.Insert_Rule(Index, RuleToDelete);
            RuleToDelete.SetupDisplay(Target.EditContext);
            Target.RequestDisplayUpdate();
        }
    }
    public class csEditSelectableValue<T> : csEditCommandClass {
        private T OldValue;
        private T NewValue;
        private csSelectableValue<T> Target;

        public csEditSelectableValue(csSelectableValue<T> target, T new_value) {
            Target = target;
            NewValue = new_value;
            // The old value is read here, so the command must be built before Target.Value
            // changes; Undo restores this snapshot.
            OldValue = target.Value;
        }

        public override void Do() {
            Target.Value = NewValue;
            Target.RequestDisplayUpdate();
        }

        public override void Undo() {
            Target.Value = OldValue;
            Target.RequestDisplayUpdate();
        }
    }
    public class csDeleteRuleProperty : csEditCommandClass {
        private csRuleClass TargetRule;
        private PropertyInfo TheProperty;
        private csRuleClass DeletedRule;

        public csDeleteRuleProperty(csRuleClass target_rule, PropertyInfo the_property) {
            TargetRule = target_rule;
            TheProperty = the_property;
            // The property's current value is captured through reflection so Undo can put it back;
            // the cast requires it to hold a csRuleClass or null.
            DeletedRule = (csRuleClass)TheProperty.GetValue(TargetRule, null);
        }

        public override void Do() {
            // Passing null as the index argument addresses a non-indexed property.
            TheProperty.SetValue(TargetRule, null, null);
            DeletedRule.TearDownDisplay();
            TargetRule.RequestDisplayUpdate();
        }

        public override void Undo() {
            TheProperty.SetValue(TargetRule, DeletedRule, null);
            DeletedRule.SetupDisplay(TargetRule.EditContext);
            TargetRule.RequestDisplayUpdate();
        }
    }
    public class csSetRuleProperty : csEditCommandClass {
        private csRuleClass TargetRule;
        private PropertyInfo TheProperty;
        private csRuleClass SetRule;

        public csSetRuleProperty(csRuleClass target_rule, PropertyInfo the_property, csRuleClass set_rule) {
            TargetRule = target_rule;
            TheProperty = the_property;
            SetRule = set_rule;
        }

        public override void Do() {
            TheProperty.SetValue(TargetRule, SetRule, null);
            SetRule.SetupDisplay(TargetRule.EditContext);
            TargetRule.RequestDisplayUpdate();
        }

        public override void Undo() {
            // Undo writes null rather than any earlier value, so this command fits a property that
            // was empty before Do.
            TheProperty.SetValue(TargetRule, null, null);
            SetRule.TearDownDisplay();
            TargetRule.RequestDisplayUpdate();
        }
    }
    public class csEditEditableValue<T> : csEditCommandClass where T : System.IConvertible {
        private T OldValue;
        private T NewValue;
        private csEditableValue<T> Target;

        /// <summary>
        /// Unlike csEditSelectableValue, the caller supplies the old value, so it decides which
        /// value Undo returns to even if Target.Value has already changed.
        /// </summary>
        public csEditEditableValue(csEditableValue<T> target, T new_value, T old_value) {
            Target = target;
            NewValue = new_value;
            OldValue = old_value;
        }

        public override void Do() {
            Target.Value = NewValue;
            // OnValueChanged runs with the value in both directions, so whatever reacts to a
            // change also runs on undo.
            Target.OnValueChanged(NewValue);
            Target.RequestDisplayUpdate();
        }

        public override void Undo() {
            Target.Value = OldValue;
            Target.OnValueChanged(OldValue);
            Target.RequestDisplayUpdate();
        }
    }
    public class csConvertToCommentClass : csEditCommandClass {
        private csRuleClass Original;
        private csRuleClass Target;
        private csCommentRuleClass CommentRule;
        private int Index;

        public csConvertToCommentClass(csRuleClass target, int index, csRuleClass rule_to_convert) {
            Target = target;
            Index = index;
            Original = rule_to_convert;
            // CommentRule stays null until Do builds it, so Undo needs a prior Do.
            CommentRule = null;
        }

        public override void Do() {
            System.IO.StringWriter writer = new System.IO.StringWriter();
            // Write_Source_Code takes a ref int; its value after the call is not read here.
            int useless = -1;
            Original.Write_Source_Code(writer, 0, ref useless);
            string comment_text = writer.ToString().Trim();
            // Windows line breaks become spaces so the comment holds one line; "A\r\nB" becomes "A
            // B".
            comment_text = comment_text.Replace("\r\n", " ");

            // A new comment rule is built on every Do, so a redo replaces the object made by the
            // previous Do.
            CommentRule = new csCommentRuleClass(Target);
            CommentRule.Text = comment_text;
            Target.Remove_Rule_At(Index);
            Original.TearDownDisplay();
            Target.Insert_Rule(Index, CommentRule);
            CommentRule.SetupDisplay(Target.EditContext);
            Target.RequestDisplayUpdate();
        }

        public override void Undo() {
            Target.Remove_Rule_At(Index);
            CommentRule.TearDownDisplay();
            Target.Insert_Rule(Index, Original);
            Original.SetupDisplay(Target.EditContext);
            Target.RequestDisplayUpdate();
        }
    }
    public class csCommentToRuleClass : csEditCommandClass {
        private csCommentRuleClass CommentRule;
        private csRuleClass Target;
        private csRuleClass NewRule;
        private int Index;

        /// <summary>
        /// new_rule comes ready-made from the caller; the command only swaps it with the comment at
        /// index, and Undo restores the same comment object.
        /// </summary>
        public csCommentToRuleClass(csRuleClass target, int index, csCommentRuleClass comment_rule, csRuleClass new_rule) {
            Target = target;
            Index = index;
            NewRule = new_rule;
            CommentRule = comment_rule;
        }

        public override void Do() {
            Target.Remove_Rule_At(Index);
            CommentRule.TearDownDisplay();
            Target.Insert_Rule(Index, NewRule);
            NewRule.SetupDisplay(Target.EditContext);
            Target.RequestDisplayUpdate();
        }

        public override void Undo() {
            Target.Remove_Rule_At(Index);
            NewRule.TearDownDisplay();
            Target.Insert_Rule(Index, CommentRule);
            CommentRule.SetupDisplay(Target.EditContext);
            Target.RequestDisplayUpdate();
        }
    }
}
