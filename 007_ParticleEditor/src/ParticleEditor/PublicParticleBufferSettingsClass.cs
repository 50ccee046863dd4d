/*
 * Keeps the ordered list of public emitters and writes an XML index of them to Filename with
 * XmlSerializer. Adding, renaming and removing an emitter first settle its .alo file in Perforce
 * through Module1 and on disk, stopping with a message box at the first refusal. Only then do they
 * change the list and the public buffer registry in PEDataUIMapper, and each ends by saving. Every
 * save path clears Files and rebuilds it from PublicEmitterList just before serializing, so the
 * index always mirrors the list's current order. Writing the index goes through CheckOut, which
 * can open the read-only XML file for edit.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace ParticleEditor
{
    /// <summary>
    /// Files is the only public member, so it is all the XML holds. An instance built by
    /// XmlSerializer through the parameterless constructor has no Filename, parent form or helpers,
    /// and its emitter list is empty.
    /// </summary>
    [XmlRootAttribute("PublicParticleBuffers")]
    public class PublicParticleBufferSettingsClass
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances when
        /// deserializing.
        /// </summary>
        public PublicParticleBufferSettingsClass()
        {
            this.Files = new List<string>();
            this.PublicEmitterList = new List<PEEmitterWrapperClass>();
        }

        /// <summary>
        /// parent_form must be a Form1, because Parameters_Modified and Remove_Public_Buffer cast
        /// it to that type.
        /// </summary>
        public PublicParticleBufferSettingsClass(string filename, Object parent_form, PEUtilClass pe_util, ParticleEditorPreferencesClass pe_prefs)
        {
            this.Files = new List<string>();
            this.Filename = filename;
            this.PublicEmitterList = new List<PEEmitterWrapperClass>();
            this.ParentForm = parent_form;
            this.PEUtil = pe_util;
            this.PEPrefs = pe_prefs;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes a caller makes to it affect the
        /// order written by the next save.
        /// </summary>
        public List<PEEmitterWrapperClass> Get_Public_Emitters()
        {
            return this.PublicEmitterList;
        }

        /// <summary>
        /// Only emitters flagged Modified are written, but every emitter's name goes into Files in
        /// list order. With prompt true the user can decline each save and that name is still
        /// listed. Parameters_Modified runs even when nothing was saved.
        /// </summary>
        public void Save_All(bool prompt)
        {
            if ( this.Files != null )
            {
                this.Files.Clear();
            }

            foreach (PEEmitterWrapperClass emitter_wrap in this.PublicEmitterList)
            {
                if (emitter_wrap.Modified)
                {
                    this.Save_Emitter_Internal(emitter_wrap, prompt);
                }

                this.Files.Add(emitter_wrap.Name + ".alo");
            }

            this.Parameters_Modified();

            this.Save_XML_Internal();
        }

        /// <summary>
        /// The emitter file is written, and the parent form notified, only when the emitter is
        /// flagged Modified. The index is always rewritten from the whole list. Add and rename both
        /// end with this call.
        /// </summary>
        public void Save_Emitter(PEEmitterWrapperClass emitter_wrapper)
        {
            if ( this.Files != null )
            {
                this.Files.Clear();
            }

            if (emitter_wrapper.Modified )
            {
                this.Save_Emitter_Internal(emitter_wrapper, false);
                this.Parameters_Modified();
            }

            foreach (PEEmitterWrapperClass emitter_wrap in this.PublicEmitterList)
            {
                this.Files.Add(emitter_wrap.Name + ".alo");
            }

            this.Save_XML_Internal();
        }

        /// <summary>
        /// Used after removal and reordering, where only the list changed and no emitter file
        /// contents need writing.
        /// </summary>
        public void Save_XML_Only()
        {
            if (this.Files != null)
            {
                this.Files.Clear();
            }

            foreach (PEEmitterWrapperClass emitter_wrap in this.PublicEmitterList)
            {
                this.Files.Add(emitter_wrap.Name + ".alo");
            }
            this.Save_XML_Internal();
        }

        /// <summary>
        /// The name check uses Get_Emitter, so a name that differs from an existing one only by
        /// case is refused. A false return at any step leaves the list, the registry and the index
        /// untouched.
        /// </summary>
        public Boolean Add_Public_Emitter(PEEmitterWrapperClass emitter_wrapper, PEEmitterWrapperClass before_emitter, Boolean add_to_depot)
        {
            if (this.Get_Emitter(emitter_wrapper.Name) != null)
            {
                MessageBox.Show("Unable to add emitter " + emitter_wrapper.Name + "; a public emitter of that name already exists.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // With add_to_depot true the file is added without asking. Otherwise the user is asked
            // only when Perforce does not know the file; for example, add_to_depot false and a
            // file already in the depot skips this block, and Modified stays as it was.
            if (add_to_depot || (!Module1.RunP4FileStat(emitter_wrapper.Filename) && (MessageBox.Show("The file " + emitter_wrapper.Filename + " is not in the depot; would you like to add it?", "Add file to depot?", MessageBoxButtons.YesNo) == DialogResult.Yes)))
            {
                // The file can already be known here only when add_to_depot forced entry. A file
                // pending delete or move-delete cannot be added again, so the add is refused.
                if (Module1.RunP4FileStat(emitter_wrapper.Filename))
                {
                    ShellUtil.P4ActionType actionType = Module1.GetFileActionType(emitter_wrapper.Filename);
                    if ((actionType == ShellUtil.P4ActionType.P4AT_DELETE) || (actionType == ShellUtil.P4ActionType.P4AT_MOVEDELETE) )
                    {
                        MessageBox.Show("Cannot add " + emitter_wrapper.Filename + "; it is already open for delete in perforce.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                if (Module1.RunP4Add(emitter_wrapper.Filename) == false)
                {
                    MessageBox.Show("Unable to add emitter " + emitter_wrapper.Filename + "; to the depot.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // Marking the emitter Modified makes the Save_Emitter call at the end write its
                // file to disk.
                emitter_wrapper.Modified = true;
            }
            emitter_wrapper.SetEditable(true);

            emitter_wrapper.NewFile = false;
            // before_emitter must already be in the list. IndexOf would otherwise return -1, and
            // List.Insert throws for that index.
            if (before_emitter != null)
            {
                this.PublicEmitterList.Insert(this.PublicEmitterList.IndexOf(before_emitter), emitter_wrapper);
            }
            else
            {
                this.PublicEmitterList.Add(emitter_wrapper);
            }

            // Registers every buffer of every group renderable under the buffer's own name;
            // renderables that are not groups are skipped.
            for (int count = 0; count < emitter_wrapper.GetRenderableCount(); ++count)
            {
                PERenderableWrapperClass renderableWrapper = emitter_wrapper.GetRenderable(count);
                if (renderableWrapper.GetType() == PEDataWrapperType.GROUP)
                {
                    PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)renderableWrapper;
                    for (int buf_count = 0; buf_count < group_wrapper.GetBufferCount(); ++buf_count)
                    {
                        PEBufferWrapperClass buffer_wrapper = group_wrapper.GetBuffer(buf_count);
                        PEDataUIMapper.Get().AddPublicBuffer(buffer_wrapper.GetName(), buffer_wrapper);
                    }
                }
            }
            emitter_wrapper.Update_Read_Only();

            this.Save_Emitter(emitter_wrapper);

            return true;
        }

        public Boolean Add_Public_Emitter(PEEmitterWrapperClass emitter_wrapper, Boolean add_to_depot)
        {
            return this.Add_Public_Emitter(emitter_wrapper, null, add_to_depot);
        }

        /// <summary>
        /// Linear, case-insensitive search that returns the first match or null. For example,
        /// "Smoke" finds an emitter named "smoke".
        /// </summary>
        public PEEmitterWrapperClass Get_Emitter(string new_name)
        {
            for (int count = 0; count < this.PublicEmitterList.Count; ++count)
            {
                PEEmitterWrapperClass emitter_wrapper = this.PublicEmitterList[count];
                if (emitter_wrapper.Name.ToLowerInvariant() == new_name.ToLowerInvariant())
                {
                    return emitter_wrapper;
                }
            }
            return null;
        }

        /// <summary>
        /// A name taken by the buffer's own emitter is allowed, so a case-only rename passes the
        /// duplicate check. The new path keeps the current file's directory and becomes new_name
        /// plus ".alo".
        /// </summary>
        public Boolean Rename_Public_Buffer(PEBufferWrapperClass buffer_wrapper, String new_name)
        {
            PEEmitterWrapperClass emitter_wrapper = buffer_wrapper.GetOwningEmitter();

            PEEmitterWrapperClass temp_emitter = this.Get_Emitter(new_name);
            if (temp_emitter != null && temp_emitter != emitter_wrapper)
            {
                MessageBox.Show("Unable to rename emitter " + new_name + "; a public emitter of that name already exists.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false; // already exists
            }

            string new_filename = Path.Combine(Module1.GetDirectoryPath(emitter_wrapper.Filename), new_name + ".alo");

            // These checks decide whether the target path is free in Perforce. A target pending
            // delete is refused. A move-delete target is accepted only on the path that reverts
            // the current file's pending move.
            if (Module1.RunP4FileStat(new_filename))
            {
                ShellUtil.P4ActionType actionType = Module1.GetFileActionType(new_filename);
                if (actionType == ShellUtil.P4ActionType.P4AT_DELETE)    // file is already marked for deletion
                {
                    MessageBox.Show("Cannot change name to " + new_filename + "; it is already open for delete in perforce.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                else if (actionType == ShellUtil.P4ActionType.P4AT_MOVEDELETE)    // file was moved away and then flagged as delete
                {
                    if (Module1.GetFileActionType(emitter_wrapper.Filename) == ShellUtil.P4ActionType.P4AT_MOVEADD)      // file is being renamed
                    {
                        // The comparison is done in depot syntax, because GetMovedFileName is
                        // compared with the target after GetP4DepotFile converts it. Any other
                        // move-delete target is refused.
                        if (Module1.GetMovedFileName(emitter_wrapper.Filename) == Module1.GetP4DepotFile(new_filename))      // new name matches the rename we're undoing
                        {
                            if (Module1.RunP4Revert(emitter_wrapper.Filename) == false)
                            {
                                MessageBox.Show("Emitter " + emitter_wrapper.Filename + " was marked for rename, but we were unable to revert.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Cannot change name to " + new_filename + "; it is already open for delete in perforce.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Cannot change name to " + new_filename + "; it is already open for delete in perforce.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }

            // A file known to Perforce is opened for edit first when it has no pending action
            // (P4AT_INVALID), then moved with RunP4Move. A failed move returns false before
            // anything in memory changes.
            if (Module1.RunP4FileStat(emitter_wrapper.Filename))
            {
                if (Module1.GetFileActionType(emitter_wrapper.Filename) == ShellUtil.P4ActionType.P4AT_INVALID)
                {
                    Module1.RunP4Edit(emitter_wrapper.Filename);
                }

                if (Module1.RunP4Move(emitter_wrapper.Filename, new_filename) == false)
                {
                    MessageBox.Show("Perforce unable to rename " + emitter_wrapper.Filename + " to " + new_filename, "Unable to rename",
                                MessageBoxButtons.OK);
                    return false;
                }
            }
            else
            {
                // A file unknown to Perforce is moved on disk and then added. A failed add only
                // warns, and the rename goes on.
                File.Move(emitter_wrapper.Filename, new_filename);
                if (Module1.RunP4Add(new_filename) == false)
                {
                    MessageBox.Show("Renamed " + emitter_wrapper.Filename + " to " + new_filename, ", but Perforce can't add to the depot.  You may need to add it manually.", MessageBoxButtons.OK);
                }
            }

            // Success is judged by the files on disk: the new file must exist and the old one must
            // be gone (unless only the letter case changed) before any in-memory state changes.
            if (File.Exists(new_filename) == false)
            {
                MessageBox.Show("Perforce unable to rename " + emitter_wrapper.Filename + " to " + new_filename, "Unable to rename",
                                          MessageBoxButtons.OK);
                return false;
            }
            else if (File.Exists(emitter_wrapper.Filename) == true && String.Compare(emitter_wrapper.Filename, new_filename, StringComparison.OrdinalIgnoreCase) != 0)
            {
                MessageBox.Show("For some reason we weren't able to remove the old " + emitter_wrapper.Filename + ", though it seems " + new_filename + " was successfully created.", "Weird Error", MessageBoxButtons.OK);
                return false;
            }
            else
            {
                // The wrapper is updated only after the disk checks pass. Modified is set so the
                // Save_Emitter call below writes the emitter under its new path and rewrites the
                // index.
                emitter_wrapper.Filename = new_filename;
                emitter_wrapper.Name = new_name;
                emitter_wrapper.Modified = true;
                emitter_wrapper.Update_Read_Only();

                // Read before the native rename so the registry entry under the old key can be
                // dropped afterwards.
                String old_name = buffer_wrapper.GetName();
                unsafe
                {
                    // ConvertStringToSbyte yields the native character pointer that
                    // renameW3dParticleSortingMesh takes, which is why this needs an unsafe block.
                    sbyte* new_name_p = Module1.ConvertStringToSbyte(new_name);
                    Module1.renameW3dParticleSortingMesh(buffer_wrapper.GetBuffer(), new_name_p);
                }
                // Re-keys the registry, removing the old name and adding the new one, which point
                // at the same buffer wrapper.
                PEDataUIMapper.Get().RemovePublicBuffer(old_name);
                PEDataUIMapper.Get().AddPublicBuffer(new_name, buffer_wrapper);

                this.Save_Emitter(emitter_wrapper);

                return true;
            }
        }

        /// <summary>
        /// Deletes the emitter's .alo file according to its Perforce state. A failed revert or
        /// delete returns false before the list is touched; other problems only warn. The emitter
        /// is then dropped from the list, the form cleans up the buffer, and the index is rewritten
        /// without it.
        /// </summary>
        public Boolean Remove_Public_Buffer(PEBufferWrapperClass buffer_wrapper)
        {
            PEEmitterWrapperClass emitter_wrapper = buffer_wrapper.GetOwningEmitter();

            if (Module1.RunP4FileStat(emitter_wrapper.Filename) == false)
            {
                // A file Perforce does not know is only deleted from disk.
                File.Delete(emitter_wrapper.Filename);
            }
            else
            {
                switch (Module1.GetFileActionType(emitter_wrapper.Filename))
                {
                    case ShellUtil.P4ActionType.P4AT_ADD :
                        if (Module1.RunP4Revert(emitter_wrapper.Filename) == false)
                        {
                            MessageBox.Show("Emitter " + emitter_wrapper.Filename + " was marked for add, but we were unable to revert.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        // Reverting an add leaves the workspace file in place, so it is deleted
                        // here.
                        File.Delete(emitter_wrapper.Filename);
                        break;
                    case ShellUtil.P4ActionType.P4AT_EDIT :
                        if (Module1.RunP4Revert(emitter_wrapper.Filename) == false)
                        {
                            MessageBox.Show("Emitter " + emitter_wrapper.Filename + " was marked for edit, but we were unable to revert.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        if (Module1.RunP4Delete(emitter_wrapper.Filename, this.PEPrefs.WorkingDirectory) == false)
                        {
                            MessageBox.Show("Unable to remove " + emitter_wrapper.Filename + " from depot.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        break;
                    // A pending delete already covers removal, so no Perforce call is made.
                    case ShellUtil.P4ActionType.P4AT_DELETE :
                        break;
                    case ShellUtil.P4ActionType.P4AT_MOVEADD :
                        // The original name is read before the revert, because once reverted the
                        // file is no longer a move-add and the mapping can't be asked for.
                        string orig_name = Module1.GetMovedFileName(emitter_wrapper.Filename);
                        if (Module1.RunP4Revert(emitter_wrapper.Filename) == false)
                        {
                            MessageBox.Show("Emitter " + emitter_wrapper.Filename + " was marked for rename, but we were unable to revert.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        // From here on, failures in this branch only warn and do not stop the
                        // removal.
                        if (Module1.RunP4Delete(orig_name, this.PEPrefs.WorkingDirectory) == false)
                        {
                            MessageBox.Show("Emitter " + emitter_wrapper.Filename + " was a rename of file " + orig_name + ", but we couldn't remove the original file name from the depot.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        if (File.Exists(orig_name) == true)
                        {
                            MessageBox.Show("Attempted to remove " + emitter_wrapper.Filename + ", which was a rename of " + orig_name + ".  The new name was successfully reverted and deleted, but the old file couldn't be deleted for some reason.,", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        break;
                    case ShellUtil.P4ActionType.P4AT_MOVEDELETE :
                        break;
                    case ShellUtil.P4ActionType.P4AT_BRANCH :
                    default :
                        if (Module1.RunP4Delete(emitter_wrapper.Filename, this.PEPrefs.WorkingDirectory) == false)
                        {
                            MessageBox.Show("Unable to remove " + emitter_wrapper.Filename + " from the depot.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        break;
                }
                // Runs after every Perforce branch. A file still on disk only produces a warning,
                // and removal from the list goes ahead.
                if (File.Exists(emitter_wrapper.Filename) == true)
                {
                    MessageBox.Show("Unable to remove emitter " + emitter_wrapper.Filename + " from Perforce; check and make sure your public emitter list is still in sync with what's on disk and in P4.", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            this.PublicEmitterList.Remove(emitter_wrapper);
            ((Form1)this.ParentForm).RemoveAndCleanup(buffer_wrapper);

            this.Save_XML_Only();

            return true;
        }

        /// <summary>
        /// The source is removed first, so IndexOf works on the shortened list. For example, in
        /// [A,B,C], moving C before A gives [A,B], A at index 0, then [C,A,B]. dest_emitter must
        /// differ from source_emitter and be in the list, or IndexOf returns -1 and Insert throws.
        /// </summary>
        public void Move_Before(PEEmitterWrapperClass source_emitter, PEEmitterWrapperClass dest_emitter)
        {
            this.PublicEmitterList.Remove(source_emitter);
            this.PublicEmitterList.Insert(this.PublicEmitterList.IndexOf(dest_emitter), source_emitter);

            this.Save_XML_Only();
        }

        /// <summary>
        /// Removing before adding keeps the emitter from appearing twice.
        /// </summary>
        public void Move_To_End(PEEmitterWrapperClass source_emitter)
        {
            this.PublicEmitterList.Remove(source_emitter);
            this.PublicEmitterList.Add(source_emitter);

            this.Save_XML_Only();
        }

        /// <summary>
        /// Forwards to the parent Form1 with a null argument.
        /// </summary>
        public void Parameters_Modified()
        {
            ((Form1)this.ParentForm).Parameters_Modified(null);
        }

        private void Clear_Files()
        {
            if ( this.Files != null )
            {
                this.Files.Clear();
            }
        }

        /// <summary>
        /// Only a read-only index file involves Perforce; a writable file returns true at once.
        /// Answering No, or cancelling the retry loop while the file is still read-only, returns
        /// false, and Save_XML_Internal then writes nothing.
        /// </summary>
        private Boolean CheckOut()
        {
            if (Module1.IsFileReadOnly(this.Filename) == true)
            {
                // try to open it for edit in P4
                if (MessageBox.Show(String.Format("File {0} is Read Only, Open for Edit from Perforce?",
                                Module1.GetFullP4Filename(this.Filename, false)), "Open for Edit...", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return false;
                }

                Module1.RunP4Edit(this.Filename);

                if (Module1.IsFileReadOnly(this.Filename) == true)
                {
                    // Each Retry runs RunP4Edit again and stops as soon as the file becomes
                    // writable. The check after the loop decides the result whichever way the loop
                    // ended.
                    while (

                (MessageBox.Show("Unable to check out file.\nMake sure that it has been added to Perforce and is checked out, or that the Read-only tag hasn't been set in Windows.",
                    "Unable to check out file.", MessageBoxButtons.RetryCancel)) == DialogResult.Retry)
                    {
                        Module1.RunP4Edit(this.Filename);
                        if (Module1.IsFileReadOnly(this.Filename) == false)
                            break; // success
                    }

                    if (Module1.IsFileReadOnly(this.Filename) == true)
                        return false; // cancelled
                }
            }
            return true;
        }

        /// <summary>
        /// Declining the prompt returns true, so it is not treated as a failure. False comes only
        /// from emitter_wrapper.Save failing, after a message box.
        /// </summary>
        private unsafe Boolean Save_Emitter_Internal(PEEmitterWrapperClass emitter_wrapper, Boolean prompt)
        {
            if (prompt && (MessageBox.Show("Do you want to save changes to public buffer " + emitter_wrapper.Name + "?", "Save File?", MessageBoxButtons.YesNo) != DialogResult.Yes))
            {
                return true;
            }

            // UpdateHeatShader is called with true for every buffer of every group renderable
            // before the emitter is written.
            for (int count = 0; count < emitter_wrapper.GetRenderableCount(); ++count )
            {
                if (emitter_wrapper.GetRenderable(count).GetType() == PEDataWrapperType.GROUP)
                {
                    PEGroupWrapperClass group_wrapper = (PEGroupWrapperClass)emitter_wrapper.GetRenderable(count);
                    for ( int buf_count = 0; buf_count < group_wrapper.GetBufferCount(); ++buf_count )
                    {
                        PEBufferWrapperClass buffer_wrapper = group_wrapper.GetBuffer(buf_count);
                        this.PEUtil.UpdateHeatShader(buffer_wrapper.GetBuffer(), true);
                    }
                }
            }

            if (emitter_wrapper.Save() == false)
            {
                MessageBox.Show("Unable to save public emitter file " + emitter_wrapper.Filename, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Nothing is written unless CheckOut succeeds. StreamWriter overwrites the whole file, and
        /// exceptions from opening or serializing are caught and shown in a message box.
        /// </summary>
        private void Save_XML_Internal()
        {
            if (this.CheckOut() == true)
            {

                try
                {
                    Type obj_type = typeof(PublicParticleBufferSettingsClass);

                    TextWriter wr = new StreamWriter(this.Filename);
                    XmlSerializer serializer = new XmlSerializer(obj_type);
                    serializer.Serialize(wr, this);
                    wr.Close();
                }
                catch (Exception e)
                {
                    MessageBox.Show(String.Format("Unable to save public buffers file {0}: {1}", this.Filename, e.ToString()), "Error");
                }
            }
        }

        /// <summary>
        /// Each entry is an emitter name plus ".alo", not a path. The list is rebuilt from
        /// PublicEmitterList on every save, so changes made to it between saves are overwritten.
        /// </summary>
        [XmlElement("File")]
        public List<String> Files;
        /// <summary>
        /// Cast to Form1 wherever it is used.
        /// </summary>
        private Object ParentForm;
        /// <summary>
        /// Path of the XML index that CheckOut and Save_XML_Internal work on; this is not an
        /// emitter file path.
        /// </summary>
        private String Filename;
        /// <summary>
        /// The order of this list is the order written to the index and the order that Move_Before
        /// and Move_To_End change.
        /// </summary>
        private List<PEEmitterWrapperClass> PublicEmitterList;
        /// <summary>
        /// Used to update heat shaders on buffers before emitter files are saved.
        /// </summary>
        private PEUtilClass PEUtil;
        /// <summary>
        /// Provides the working directory passed to RunP4Delete.
        /// </summary>
        private ParticleEditorPreferencesClass PEPrefs;
    }
}
