/*
 * Wraps one loaded native particle emitter together with a ParticleData row object for each of its
 * particles, built once in the constructor from the emitter's particle count. The emitter's
 * modified flag lives here and is shared: ParticleData setters that write native data set it
 * through ParticleData.Modified. Disposing clears the particle list and releases the emitter's
 * reference, leaving the pointer null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ParticleOptimizer
{	
    public class EmitterData : IDisposable
    {
		private string emitterName;
		/// <summary>
		/// Shared dirty flag for all particles of this emitter; ParticleData.Modified reads and
		/// writes it directly.
		/// </summary>
		private bool modified;

		unsafe private alPGParticleEmitter *emitter;
		private List<ParticleData> particles;
		private string emitterPath;

		/// <summary>
		/// Takes over the caller's reference to the loaded emitter, and makes one row of the
		/// particle list for each of its particles.
		/// </summary>
		unsafe public EmitterData(alPGParticleEmitter *loaded_emitter, string path, DataGridView particle_list)
		{
			emitter = loaded_emitter;
			emitterPath = path;
			emitterName = Module1.GetFileName(path, true);
			particles = new List<ParticleData>();
			for (int i = 0; i < alPGParticleEmitter.Get_Particle_Count(emitter); i++)
			{
				particles.Add(new ParticleData(this, alPGParticleEmitter.Get_Particle(emitter, i), particle_list));
			}
		}
		
		unsafe public alPGParticleEmitter *Emitter
		{
			get {
				return emitter;
			}
		}

		// Accessors
		public string Name
		{
			get {
				return emitterName;
			}
		}


		public string Path
		{
			get {
				return emitterPath;
			}
		}


		public bool Modified {
			get {
				return modified;
			}
			set {
				modified = value;
			}
		}


		public List<ParticleData> Particles {
			get { 
				return particles;
			}
		}

        
		

		unsafe private void DestroyDataOnMemory()
		{
			particles.Clear();

			if (emitter != null)
			{
				// Nulling the pointer after the release makes a repeated call skip the release, so
				// the reference is given up at most once.
				Module1.ReleaseRef(&emitter->RefCountClass);
				emitter = null;
			}
		}

		unsafe private void ReleaseDataOnMemory()
		{
			particles.Clear();

			if (emitter != null)
			{
				Module1.ReleaseRef(&emitter->RefCountClass);
				emitter = null;
			}
		}




		#region IDisposable 设置

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
			{
				particles.Clear();

				if (emitter != null)
				{

					Module1.ReleaseRef(&emitter->RefCountClass);
					emitter = null;
				}
				
            }
            else
            {
				// With disposing false the same release runs through DestroyDataOnMemory.
				DestroyDataOnMemory();
            }
        }

        /// <summary>
        /// 释放所有资源。
        /// </summary>
        public void Dispose()
        {
			Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
	}


}
