/*
 * Batch compiler for script files. It takes pairs of source and output paths, either read from an
 * XML batch file or passed in directly, and compiles each source into a .clb bytecode file plus a
 * .clsym XML symbol file. Compile drives the shared csTokenizer and csError singletons one file at
 * a time. If parsing a file produces errors, it prints and clears them and skips that file.
 * Otherwise it writes each script's bytecode to its own memory stream and assembles the output
 * file, while the rules add their entries to the symbol XML as they write.
 */
using ClickScript;
using ClickScript.Rules;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;

namespace ClickScriptEditor
{
    class ClickScriptCompiler
    {
        /// <summary>
        /// Item1 is the input script path and Item2 is the output path, whose extension is replaced
        /// when the files are written.
        /// </summary>
        List<Tuple<string, string>> scriptFilenames;

        public ClickScriptCompiler(string xmlBatchFile)
        {
            scriptFilenames = new List<Tuple<string, string>>();

            XmlDocument fileDoc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities named in the batch
            // file.
            fileDoc.XmlResolver = null;
            fileDoc.Load(xmlBatchFile);

            // Every File element anywhere in the document supplies one pair, taken in document
            // order from the text of its Input and Output children.
            XmlNodeList innerFiles = fileDoc.SelectNodes("//File");
            foreach (XmlNode inner in innerFiles)
            {
                XmlNode inputFilenameNode = inner.SelectSingleNode("Input");
                XmlNode outputFilnameNode = inner.SelectSingleNode("Output");
                scriptFilenames.Add(new Tuple<string, string>(inputFilenameNode.InnerText, outputFilnameNode.InnerText));
            }
        }

        public ClickScriptCompiler(List<Tuple<string, string>> scriptFilenames)
        {
            this.scriptFilenames = scriptFilenames;
        }

        public void Compile()
        {
            foreach (var scriptInfo in scriptFilenames)
            {
                string scriptFilename = scriptInfo.Item1;
                string outputFilename = scriptInfo.Item2;

                FileInfo infoIn = new FileInfo(scriptFilename);
                // A missing input file is skipped silently; nothing is written or reported for it.
                if (infoIn.Exists)
                {
                    // The outputs sit beside the output path with its extension replaced, so
                    // out/intro.bin gives out/intro.clb and out/intro.clsym.
                    FileInfo infoOut = new FileInfo(Path.ChangeExtension(outputFilename, ".clb"));
                    FileInfo symOut = new FileInfo(Path.ChangeExtension(outputFilename, ".clsym"));

                    if (csTokenizer.the.Setup(infoIn.FullName))
                    {
                        // Loads the first token, since the script parser starts from the current
                        // token.
                        csTokenizer.the.Next();

                        List<csScriptRuleClass> scripts = new List<csScriptRuleClass>();

                        do
                        {
                            csScriptRuleClass script = csScriptRuleClass.Parse_Source_Code(false);

                            // A script that fails to parse stops parsing for the whole file, and
                            // the file's errors are printed instead of its output.
                            if (script == null)
                            {
                                break;
                            };

                            scripts.Add(script);

                        } while (csTokenizer.the.Get().Code != csTokenCodeEnum.T_EOF);

                        if (csError.the.NumErrors > 0)
                        {
                            foreach (csErrorData error in csError.the.ErrorList)
                                Console.Error.WriteLine("{0}({1}): {2}", error.Filename, error.Line, error.Error);
                            // Clearing the shared error list keeps this file's errors from
                            // stopping the next file in the batch.
                            csError.the.Clear();
                            continue;
                        }

                        // Create an XML doc that will be populated with opcodes
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml("<ClickScriptSymbols/>");

                        XmlNode top = doc.DocumentElement;

                        // The output file names are upper-cased before being written.
                        using (FileStream output_file = File.Open(Path.Combine(infoOut.DirectoryName, infoOut.Name.ToUpper()), FileMode.Create))
                        using (BinaryWriter buffer = new BinaryWriter(output_file))
                        {
                            // File layout: the script count, then each script's byte length and
                            // name, then all bodies in the same order; two scripts of 40 and 12
                            // bytes give a count of 2, (40, first name), (12, second name), then
                            // 52 bytes of code.
                            List<MemoryStream> buffers = new List<MemoryStream>();

                            // Spit out a script count
                            buffer.Write(scripts.Count);

                            // Make a list of all of our functions and a buffer for each of them
                            foreach (csScriptRuleClass script in scripts)
                            {
                                using (MemoryStream function_buffer = new MemoryStream())
                                using (BinaryWriter stream = new BinaryWriter(function_buffer))
                                {
                                    // No compiler symbol table is passed; each script writes into
                                    // its own memory stream, so any position a rule takes from
                                    // this writer counts from the start of that script's code.
                                    script.Write_Byte_Code(stream, null, doc, top);
                                    buffers.Add(function_buffer);

                                    // Write out the function lengths
                                    buffer.Write((int)function_buffer.Length);
                                    csGlue.WriteStringIntoBuffer(buffer, script.Name, true);
                                }
                            }

                            // Append all of our create buffers onto the end of the file.
                            foreach (MemoryStream stream in buffers)
                            {
                                // MemoryStream.ToArray still works after the inner using has
                                // disposed the stream, so each body can be copied out here.
                                buffer.Write(stream.ToArray());
                            }
                        }

                        // Add our doc information to the xml file
                        XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", null, null);
                        // LoadXml made the root without a declaration, so it is inserted in front
                        // of the root before saving.
                        doc.InsertBefore(dec, doc.DocumentElement);
                        doc.Save(Path.Combine(symOut.DirectoryName, symOut.Name.ToUpper()));
                    }
                }
            }
        }
    }
}
