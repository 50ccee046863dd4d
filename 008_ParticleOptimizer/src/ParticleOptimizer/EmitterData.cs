using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ParticleOptimizer
{	
    /// <summary>
    /// Owns one emitter pointer and the list of particle rows read from it. Dispose clears that
    /// list without disposing its ParticleData items, so each of those must be disposed separately.
    /// </summary>
    public class EmitterData : IDisposable
    {
		private string emitterName;
		private bool modified;

		unsafe private alPGParticleEmitter *emitter;
		private List<ParticleData> particles;
		private string emitterPath;

		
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

			// The pointer is nulled after the call, so a second Dispose or release skips it.
			if (emitter != null)
			{
				Module1.bsh(&emitter->RefCountClass);
				emitter = null;
			}
		}

		unsafe private void ReleaseDataOnMemory()
		{
			particles.Clear();

			if (emitter != null)
			{
				Module1.bsh(&emitter->RefCountClass);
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

					Module1.bsh(&emitter->RefCountClass);
					emitter = null;
				}
				
            }
            else
            {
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
