/*
 * Managed side of one emitter file. It holds a native emitter pointer and a list of renderable
 * wrappers kept in the same order as the emitter's particles, and it tracks the file's name,
 * read-only, modified and new-file states. Load reads an asset through Module1 and hands it to
 * Initialize_From, which releases the current emitter and rebuilds the wrapper list. Save and
 * Save_As write the native emitter, checking out a read-only file first through CheckOut. Dispose
 * and Initialize_From both go through Clean_Up, which releases the native reference once and nulls
 * the pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace ParticleEditor
{
    public partial class PEEmitterWrapperClass : PEDataWrapperClass
    {
        /// <summary>
        /// Holds one native reference, released by Clean_Up.
        /// </summary>
        private unsafe alPGParticleEmitter* Emitter;
        /// <summary>
        /// Index i wraps the emitter's particle i; AddRenderable and Initialize_From keep that
        /// order.
        /// </summary>
        private List<PERenderableWrapperClass> Renderables;
        private string FilenameVar;
        private bool FileReadOnlyVar;
        /// <summary>
        /// Set by CheckOut, cleared by Save_As (when update_name is false) and by Initialize_From.
        /// </summary>
        private bool ModifiedVar;
        private bool NewFileVar;
        /// <summary>
        /// Starts true and changes only through SetEditable.
        /// </summary>
        private bool Editable;

        /// <summary>
        /// A new emitter file, not yet saved: an empty native emitter that this wrapper holds.
        /// </summary>
        public unsafe PEEmitterWrapperClass()
        {
            Emitter = alPGParticleEmitter.Create();
            Renderables = new List<PERenderableWrapperClass>();
            NewFileVar = true;
            Editable = true;
        }

        /// <summary>
        /// Reports the wrapper kind, so callers holding a PEDataWrapperClass can tell an emitter
        /// file apart.
        /// </summary>
        override public PEDataWrapperType GetType()
        {
            return PEDataWrapperType.EMITTER_FILE;
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The finally block lets the base class dispose even if releasing the native emitter
            // throws.
            try
            {
                Clean_Up();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        public unsafe void Clean_Up()
        {
            unsafe
            {
                // Nulling the pointer after the release means later calls, such as Dispose after
                // Initialize_From, release nothing twice.
                if (Emitter != null)
                {
                    Module1.ReleaseRef((RefCountClass*)((byte*)Emitter + 8));
                    Emitter = null;
                }
            }

        }

        /// <summary>
        /// The emitter is the root: it has no parent and is its own owning emitter.
        /// </summary>
        public override PEDataWrapperClass GetParent()
        {
            return null;
        }

        public override PEEmitterWrapperClass GetOwningEmitter()
        {
            return this;
        }

        public unsafe alPGParticleEmitter* GetEmitter()
        {
            return Emitter;
        }

        public unsafe void RemoveRenderable(PERenderableWrapperClass renderable)
        {
            unsafe
            {
                Module1.HasEmitterRenderable(Emitter, renderable.GetRenderable());
                // Later renderables shift down one index, so indices from GetRenderableIndex taken
                // before this no longer hold.
                Renderables.Remove(renderable);
            }
        }

        public int GetRenderableCount()
        {
            return Renderables.Count;
        }

        public int GetRenderableIndex(PERenderableWrapperClass renderable)
        {
            // Matches by reference and returns -1 when the wrapper isn't in this emitter.
            for (int i = 0; i < Renderables.Count; ++i)
            {
                if (Renderables[i] == renderable)
                {
                    return i;
                }
            }

            return -1;
        }

        public PERenderableWrapperClass GetRenderable(int index)
        {
            // An index at or past the end gives null; a negative index makes the List indexer
            // throw ArgumentOutOfRangeException.
            if (index < Renderables.Count)
            {
                return Renderables[index];
            }

            return null;
        }

        public string Filename
        {
            get { return FilenameVar; }
            set { FilenameVar = value; }
        }

        /// <summary>
        /// There is no setter: Load, CheckOut, Save_As and Update_Read_Only set it.
        /// </summary>
        public bool ReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return FileReadOnlyVar; }
        }

        public bool Modified
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return ModifiedVar; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { ModifiedVar = value; }
        }

        public bool NewFile
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return NewFileVar; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { NewFileVar = value; }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Save()
        {
            // update_name is false, so saving over the current file checks it out first and leaves
            // the wrapper marked unmodified on success.
            return Save_As(FilenameVar, false);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Load(string filename)
        {
            unsafe
            {
                // The native string must be freed on every path, which is why each return below
                // frees it first.
                sbyte* temp = Module1.ConvertStringToSbyte(filename);
                alRenderable* obj = Module1.LoadRenderableAsset(Module1.TheAssetManager, temp, true, false, false);
                // On either failure the wrapper keeps its previous emitter, file name and flags.
                if (!Module1.Successful((void*)obj))
                {
                    Module1.FreeObject((void*)temp);
                    return false;
                }

                if (obj == null)
                {
                    Module1.FreeObject((void*)temp);
                    return false;
                }

                // File state and name are set before Initialize_From, which leaves them as they
                // are.
                FileReadOnlyVar = Module1.IsReadOnly(filename);
                FilenameVar = filename;
                Name = Module1.hub(filename, true);

                Module1.FreeObject((void*)temp);

                return Initialize_From((alPGParticleEmitter*)obj);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool CheckOut()
        {
            // A writable file needs no check-out, so only the Modified flag is set below.
            if (Module1.IsReadOnly(FilenameVar))
            {
                string question = string.Format("File {0} is Read Only, Open for Edit from Perforce?", Module1.GetFileLocationFromTypesList(FilenameVar, false));
                // Answering No returns false and changes no state.
                if (MessageBox.Show(question, "Open for Edit...", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return false;
                }

                // Success is judged by whether the file is no longer read-only after the edit
                // command, not by anything the command returns.
                Module1.RunP4Edit(FilenameVar);
                bool edited = !Module1.IsReadOnly(FilenameVar);
                if (!edited)
                {
                    // Repeats the edit command on each Retry until the file becomes writable or
                    // the user chooses Cancel.
                    while (true)
                    {
                        if (MessageBox.Show("Unable to check out file.\nMake sure that it has been added to Perforce and is checked out, or that the Read-only tag hasn't been set in Windows.", "Unable to check out file.", MessageBoxButtons.RetryCancel) != DialogResult.Retry)
                        {
                            break;
                        }

                        Module1.RunP4Edit(FilenameVar);
                        edited = !Module1.IsReadOnly(FilenameVar);
                        if (edited)
                        {
                            break;
                        }
                    }
                    if (!edited)
                    {
                        return false;
                    }
                }

                // From here the file counts as writable and modified.
                ModifiedVar = true;
                FileReadOnlyVar = false;
            }
            else
            {
                ModifiedVar = true;
            }

            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsEditable()
        {
            return Editable;
        }

        public void SetEditable([MarshalAs(UnmanagedType.U1)] bool onoff)
        {
            Editable = onoff;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsPublic()
        {
            // Tests the top bit of one byte of the native emitter.
            return ((*((byte*)Emitter + 332)) >> 7) != 0;
        }

        public void Update_Read_Only()
        {
            // Re-reads the file attribute, for when the file may have changed outside this
            // wrapper.
            FileReadOnlyVar = Module1.IsReadOnly(FilenameVar);
        }

        public override string GetDescription()
        {
            return "Emitter - A node that emits particles.\nIn Max or the PGModelEditor it can be attached to a character bone and animated.";
        }

        public override string GetName() { return Name; }
        public string Name { get; set; }

        /// <summary>
        /// Writes the emitter file. With update_name false (Save, Save As) the emitter takes the
        /// file as its own, checked out first when it is its read-only file; with it true (the
        /// autosave's backup) a copy is written and the emitter keeps its file and name.
        /// </summary>
        public unsafe bool Save_As(string file_name, bool update_name)
        {
            // Check-out happens only when saving over the current file itself. Example: with
            // Filename "a.emitter", Save_As("b.emitter", false) writes b.emitter without checking
            // out a.emitter and then adopts b.emitter.
            if (!update_name && file_name == FilenameVar && !CheckOut())
            {
                return false;
            }
            if (!alPGParticleEmitter.Save(Emitter, file_name))
            {
                return false;
            }
            // Only a save the emitter adopts updates file, name and flags; a copy written with
            // update_name true leaves them untouched.
            if (!update_name)
            {
                FilenameVar = file_name;
                Name = Module1.hub(file_name, true);
                FileReadOnlyVar = false;
                ModifiedVar = false;
                NewFileVar = false;
            }
            return true;
        }

        /// <summary>
        /// The emitter takes the renderable (a particle group) at its end.
        /// </summary>
        public unsafe PERenderableWrapperClass AddRenderable(alPGPRenderable* renderable)
        {
            alPGParticleEmitter.Add_Particle(Emitter, (alPGParticle*)renderable);
            // The wrapper's kind follows the particle's kind, and appending it keeps Renderables
            // in step with the emitter's particle order.
            PERenderableWrapperClass wrapper = Make_Renderable_Wrapper((alPGParticle*)renderable);
            Renderables.Add(wrapper);
            return wrapper;
        }

        /// <summary>
        /// The wrapper takes over a loaded emitter (and its one reference) in place of its own.
        /// </summary>
        public unsafe bool Initialize_From(alPGParticleEmitter* emitter)
        {
            // Releases the emitter held so far before taking the new one, so the wrapper never
            // holds two references.
            Clean_Up();
            Emitter = emitter;
            Renderables.Clear();
            // Builds one wrapper per native particle, in the emitter's order, so wrapper indices
            // match particle indices.
            for (int index = 0; index < emitter->ParticleCount; index++)
            {
                Renderables.Add(Make_Renderable_Wrapper(emitter->Particles[index]));
            }
            // Filename and ReadOnly are left to the caller; Load sets them beforehand.
            NewFileVar = false;
            ModifiedVar = false;
            return true;
        }

        // A model's wrapper for a model, a group's for a group.
        private unsafe PERenderableWrapperClass Make_Renderable_Wrapper(alPGParticle* particle)
        {
            // Any kind other than ModelKind falls through to a group wrapper.
            if (particle->RefCountClass.Kind == alPGPModel.ModelKind)
            {
                return new PEModelWrapperClass((alPGPModel*)particle, this);
            }
            return new PEGroupWrapperClass((alPGParticleGroup*)particle, this);
        }
    }
}
