/*
 * Wraps one native particle and its owning EmitterData as a row object for the particle grid,
 * exposing the particle spawner's level-of-detail settings and, when present, its heat and
 * saturation visualizer settings. Each setting has a float form and an integer PerThousandth form
 * that rescales it to an integer range. Setters write through Module1, mark the owning emitter
 * modified when they write, then repeat the same value on every other ParticleData bound to a
 * selected row of the grid. A static flag shared by all instances stops those repeated sets from
 * fanning out again. Dispose drops the emitter link and releases the particle reference.
 */
using System;
using System.Windows.Forms;

namespace ParticleOptimizer
{
	/// <summary>
	/// This is a wrapper class for a particle, and its parent emitter.
	/// This class is used as the generic particle containers where necessary
	/// such as DataViewGrids.  
	/// </summary>
	public class ParticleData : IParticleData, IDisposable
    {
        /// <summary>
        /// Shared by all instances, not per object: it is false only while a setter is copying its
        /// value to the other selected rows, so each sibling's setter writes its own particle but
        /// does not start another round of copying.
        /// </summary>
        private static bool replicate_to_siblings = true;
        private string particleName;
		private bool supportsHeat;
		private bool usesHeatVisualizer;
		


		//available only if this particle uses a heat and saturation visualizer
		unsafe private alPGPVisualizer *visualizer;
		/// <summary>
		/// Owner of this particle; Modified and EmitterName go through it, so one particle's change
		/// marks its whole emitter modified.
		/// </summary>
		EmitterData emitterData;
		unsafe private alPGParticle *particle;

		DataGridView particleList; // pointer back to the particle DGV in the UI

		/// <summary>
		/// Takes over a reference to the particle, which Dispose releases. A particle with a
		/// visualizer can be converted to heat; one that has a heat and saturation visualizer
		/// already uses it.
		/// </summary>
		unsafe public ParticleData(EmitterData emitter_data, alPGParticle *particle_pointer, DataGridView particle_list)
		{
			emitterData = emitter_data;
			particle = particle_pointer;
			particleList = particle_list;
			// The name is copied once here; the getter returns this copy, not the native name.
			particleName = new string(particle->Name);
			// Any visualizer at all makes the particle able to take heat; only a visualizer of the
			// heat and saturation kind, checked next, turns the heat properties on.
			supportsHeat = Module1.GetParticleVisualizer(particle) != null;
			if (alPGPHeatAndSaturationVisualizer.Cast(Module1.GetParticleVisualizer(particle)) != null)
			{
				Converted_To_Heat();
			}
		}

		unsafe private void DestroyDataOnMemory()
		{
			emitterData = null;
			if (particle != null)
			{
				Module1.ReleaseRef(&particle->RefCountClass);
				particle = null;
			}
		}

		unsafe private void ReleaseDataOnMemory()
		{
			emitterData = null;
			if (particle != null)
			{
				Module1.ReleaseRef(&particle->RefCountClass);
				particle = null;
			}
		}


		#region External Accessors
		// Accessors
		public virtual bool Modified {
			get {
				return emitterData.Modified;
			}
			set {
				emitterData.Modified = value;
			}
		}


		public virtual string EmitterName
		{
			get {
				return emitterData.Name;
			}
		}




		public virtual string ParticleName
		{
			get {
				return particleName;
			}
		}







		unsafe public virtual GlobalLevelOfDetail GlobalLOD {
			get {
				// Used only when the particle has no spawner to read from.
				int LodLevel = 3; // default in the event of an error

				alPGPSpawner *spawner = Module1.GetParticleSpawner(particle);
				if (spawner != null)
				{
					LodLevel = Module1.GetSpawnerGlobalLOD(spawner);
				}
				// The integer is cast to the enum without a range check, so a value outside its
				// named members passes through unchanged.
				GlobalLevelOfDetail lodEnum = (GlobalLevelOfDetail)LodLevel;
				return lodEnum;
			}


			set {
				alPGPSpawner *spawner = Module1.GetParticleSpawner(particle);
				if (spawner != null)
				{
					Module1.SetSpawnerGlobalLOD(spawner, (int)value);
					// Modified is set only when a spawner took the value, but the copy to selected
					// rows below runs either way.
					Modified = true;
				}

				// The flag is cleared before the loop so the siblings' setters, which run this
				// same code, skip this block; it is restored after the loop.
				if (replicate_to_siblings)
				{
					replicate_to_siblings = false;
					foreach (var item in particleList.SelectedRows)
					{
						// Rows are expected to be bound to ParticleData; the direct cast throws
						// for any other bound type, while an unbound row gives null and is
						// skipped.
						ParticleData iData = (ParticleData)((DataGridViewRow)item).DataBoundItem;
						if ((iData != null) && (iData != this))
						{
							// Selected rows may belong to other emitters; each sibling sets its
							// own emitter's Modified flag.
							iData.GlobalLOD = value;

						}
					}
					replicate_to_siblings = true;
				}
			}
		}




		unsafe public virtual float MinimumDynamicLOD {
			get {
				return Module1.GetSpawnerMinimumDynamicLOD(Module1.GetParticleSpawner(particle));
			}
			set {
				Module1.SetSpawnerMinimumDynamicLOD(Module1.GetParticleSpawner(particle), value);
				Modified = true;
				if (replicate_to_siblings)
				{
					replicate_to_siblings = false;
					foreach (var item in particleList.SelectedRows)
					{
						ParticleData iData = (ParticleData)((DataGridViewRow)item).DataBoundItem;
						if ((iData != null) && (iData != this))
						{
							iData.MinimumDynamicLOD = value;

						}
					}
					replicate_to_siblings = true;
				}
			}
		}

		unsafe public virtual int MinimumDynamicLODPerThousandth {
			get {
				// Scales by 1000 and truncates: a stored 0.2505 reads as 250, and setting 250
				// stores 0.25, so the round trip can drop the fraction below one thousandth.
				return (int)(Module1.GetSpawnerMinimumDynamicLOD(Module1.GetParticleSpawner(particle))*1000.0);
			}
			set {
				Module1.SetSpawnerMinimumDynamicLOD(Module1.GetParticleSpawner(particle), (float)((float)value / 1000.0));
				Modified = true;
				if (replicate_to_siblings)
				{
					replicate_to_siblings = false;
					foreach (var item in particleList.SelectedRows)
					{
						ParticleData iData = (ParticleData)((DataGridViewRow)item).DataBoundItem;
						if ((iData != null) && (iData != this))
						{
							iData.MinimumDynamicLODPerThousandth = value;

						}
					}
					replicate_to_siblings = true;
				}
			}
		}



		unsafe public virtual float DynamicLODNearDistance {
			get {
				return Module1.GetSpawnerDynamicLODNearDistance(Module1.GetParticleSpawner(particle));
			}
			set {
				Module1.SetSpawnerDynamicLODNearDistance(Module1.GetParticleSpawner(particle), value);
				Modified = true;
				if (replicate_to_siblings)
				{
					replicate_to_siblings = false;
					foreach (var item in particleList.SelectedRows)
					{
						ParticleData iData = (ParticleData)((DataGridViewRow)item).DataBoundItem;
						if ((iData != null) && (iData != this))
						{
							iData.DynamicLODNearDistance = value;

						}
					}
					replicate_to_siblings = true;
				}
			}
		}

		unsafe public virtual int DynamicLODNearDistancePerThousandth {
			get {
				// Divides by 10 and truncates: a stored 1234.0 reads as 123, and setting 123
				// stores 1230, so up to just under 10 units are lost on a round trip.
				return (int)(Module1.GetSpawnerDynamicLODNearDistance(Module1.GetParticleSpawner(particle)) / 10.0);
			}
			set {
				Module1.SetSpawnerDynamicLODNearDistance(Module1.GetParticleSpawner(particle), value * 10);
				Modified = true;
				if (replicate_to_siblings)
				{
					replicate_to_siblings = false;
					foreach (var item in particleList.SelectedRows)
					{
						ParticleData iData = (ParticleData)((DataGridViewRow)item).DataBoundItem;
						if ((iData != null) && (iData != this))
						{
							iData.DynamicLODNearDistancePerThousandth = value;

						}
					}
					replicate_to_siblings = true;
				}
			}
		}



		unsafe public virtual float DynamicLODFarDistance {
			get {
				return Module1.GetSpawnerDynamicLODFarDistance(Module1.GetParticleSpawner(particle));
			}
			set {
				Module1.SetSpawnerDynamicLODFarDistance(Module1.GetParticleSpawner(particle), value);
				Modified = true;
				if (replicate_to_siblings)
				{
					replicate_to_siblings = false;
					foreach (var item in particleList.SelectedRows)
					{
						ParticleData iData = (ParticleData)((DataGridViewRow)item).DataBoundItem;
						if ((iData != null) && (iData != this))
						{
							iData.DynamicLODFarDistance = value;

						}
					}
					replicate_to_siblings = true;
				}
			}
		}

		unsafe public virtual int DynamicLODFarDistancePerThousandth {
			get {
				// Uses the same divide-by-10 scaling as the near distance: a stored 555.0 reads as
				// 55, which writes back as 550.
				return (int)(Module1.GetSpawnerDynamicLODFarDistance(Module1.GetParticleSpawner(particle))/10.0);
			}
			set {
				Module1.SetSpawnerDynamicLODFarDistance(Module1.GetParticleSpawner(particle), value * 10);
				Modified = true;
				if (replicate_to_siblings)
				{
					replicate_to_siblings = false;
					foreach (var item in particleList.SelectedRows)
					{
						ParticleData iData = (ParticleData)((DataGridViewRow)item).DataBoundItem;
						if ((iData != null) && (iData != this))
						{
							iData.DynamicLODFarDistancePerThousandth = value;

						}
					}
					replicate_to_siblings = true;
				}
			}
		}


		public virtual bool SupportsHeat {
			get {
				return supportsHeat;
			}
		}


		public virtual bool UsesHeatVisualizer {
			get {
				return usesHeatVisualizer;
			}
		}


		public virtual bool DoesNotUseHeatVisualizer {
			get {
				return !usesHeatVisualizer;
			}
		}

		#endregion

		#region Heat Visualizer Configuration
		unsafe public virtual float HeatDistanceCutoff
		{
			get {
				if (usesHeatVisualizer)
				{
					// The cast relies on Converted_To_Heat having stored a heat and saturation
					// visualizer whenever usesHeatVisualizer is true.
					alPGPHeatAndSaturationVisualizer *heatVisualizer = (alPGPHeatAndSaturationVisualizer *)visualizer;
					return Module1.GetHeatDistanceCutoff(heatVisualizer);
				}
				// Without a heat visualizer the getter reports 0.01, the low end of the range the
				// PerThousandth form maps onto.
				return 0.01f;
			}
			set {
				// Without a heat visualizer the setter does nothing: no write, no Modified flag
				// and no copying to selected rows.
				if (usesHeatVisualizer)
				{
					alPGPHeatAndSaturationVisualizer *heatVisualizer = (alPGPHeatAndSaturationVisualizer *)visualizer;
					Module1.SetHeatDistanceCutoff(heatVisualizer, value);
					Modified = true;
					if (replicate_to_siblings)
					{
						replicate_to_siblings = false;
						foreach (var item in particleList.SelectedRows)
						{
							ParticleData iData = (ParticleData)((DataGridViewRow)item).DataBoundItem;
							if ((iData != null) && (iData != this))
							{
								iData.HeatDistanceCutoff = value;

							}
						}
						replicate_to_siblings = true;
					}
				}
			}
		}


		unsafe public virtual int HeatDistanceCutoffPerThousandth
		{
			get {
				if (usesHeatVisualizer)
				{
					alPGPHeatAndSaturationVisualizer *heatVisualizer = (alPGPHeatAndSaturationVisualizer *)visualizer;
					// Maps the cutoff range 0.01 to 10000 linearly onto 0 to 1000: 0.01 reads 0,
					// 10000 reads 1000, and values between are truncated, so 5000 reads 499.
					return (int)((((double)Module1.GetHeatDistanceCutoff(heatVisualizer) - 0.01f) / (10000 - 0.01f)) * 1000.0);
				}
				return 0;
			}
			set {
				if (usesHeatVisualizer)
				{
					alPGPHeatAndSaturationVisualizer *heatVisualizer = (alPGPHeatAndSaturationVisualizer *)visualizer;
					// Inverse of the getter: 500 stores 500/1000 × 9999.99 + 0.01, about 5000.005.
					Module1.SetHeatDistanceCutoff(heatVisualizer, (float)(((float)value / 1000.0 * (10000 - 0.01f)) + 0.01f));
					Modified = true;
					if (replicate_to_siblings)
					{
						replicate_to_siblings = false;
						foreach (var item in particleList.SelectedRows)
						{
							ParticleData iData = (ParticleData)((DataGridViewRow)item).DataBoundItem;
							if ((iData != null) && (iData != this))
							{
								iData.HeatDistanceCutoffPerThousandth = value;

							}
						}
						replicate_to_siblings = true;
					}
				}
			}
		}

		unsafe public virtual float HeatDistortionScale
		{
			get {
				if (usesHeatVisualizer)
				{
					alPGPHeatAndSaturationVisualizer *heatVisualizer = (alPGPHeatAndSaturationVisualizer *)visualizer;
					return Module1.GetHeatDistortionScale(heatVisualizer);
				}
				return 0.0f;
			}
			set {
				if (usesHeatVisualizer)
				{
					alPGPHeatAndSaturationVisualizer *heatVisualizer = (alPGPHeatAndSaturationVisualizer *)visualizer;
					Module1.SetHeatDistortionScale(heatVisualizer, value);
					Modified = true;
					if (replicate_to_siblings)
					{
						replicate_to_siblings = false;
						foreach (var item in particleList.SelectedRows)
						{
							ParticleData iData = (ParticleData)((DataGridViewRow)item).DataBoundItem;
							if ((iData != null) && (iData != this))
							{
								iData.HeatDistortionScale = value;

							}
						}
						replicate_to_siblings = true;
					}
				}
			}
		}

		unsafe public virtual int HeatDistortionScalePerThousandth
		{
			get {

				if (usesHeatVisualizer)
				{
					alPGPHeatAndSaturationVisualizer *heatVisualizer = (alPGPHeatAndSaturationVisualizer *)visualizer;
					// Maps distortion scale 0 to 2 onto 0 to 1000 by multiplying by 500: 1.5 reads
					// 750, and values above 2 read above 1000.
					return (int)(Module1.GetHeatDistortionScale(heatVisualizer) * 500.0);
				}
				return 0;
			}
			set {
				if (usesHeatVisualizer)
				{
					alPGPHeatAndSaturationVisualizer *heatVisualizer = (alPGPHeatAndSaturationVisualizer *)visualizer;
					// Inverse scaling by 0.002: 750 stores 1.5.
					Module1.SetHeatDistortionScale(heatVisualizer, value * 0.002f);
					Modified = true;
					if (replicate_to_siblings)
					{
						replicate_to_siblings = false;
						foreach (var item in particleList.SelectedRows)
						{
							ParticleData iData = (ParticleData)((DataGridViewRow)item).DataBoundItem;
							if ((iData != null) && (iData != this))
							{
								iData.HeatDistortionScalePerThousandth = value;

							}
						}
						replicate_to_siblings = true;
					}
				}
			}
		}

		unsafe public virtual float SaturationScale
		{
			get {
				if (usesHeatVisualizer)
				{
					alPGPHeatAndSaturationVisualizer *heatVisualizer = (alPGPHeatAndSaturationVisualizer *)visualizer;
					return Module1.GetSaturationScale(heatVisualizer);
				}
				return 0.0f;
			}
			set {
				if (usesHeatVisualizer)
				{
					alPGPHeatAndSaturationVisualizer *heatVisualizer = (alPGPHeatAndSaturationVisualizer *)visualizer;
					Module1.SetSaturationScale(heatVisualizer, value);
					Modified = true;
					if (replicate_to_siblings)
					{
						replicate_to_siblings = false;
						foreach (var item in particleList.SelectedRows)
						{
							ParticleData iData = (ParticleData)((DataGridViewRow)item).DataBoundItem;
							if ((iData != null) && (iData != this))
							{
								iData.SaturationScale = value;

							}
						}
						replicate_to_siblings = true;
					}
				}
			}
		}

		unsafe public virtual int SaturationScalePerThousandth
		{
			get {
				if (usesHeatVisualizer)
				{
					alPGPHeatAndSaturationVisualizer *heatVisualizer = (alPGPHeatAndSaturationVisualizer *)visualizer;
					// Shifts by 2 then multiplies by 250, mapping saturation -2 to 2 onto 0 to
					// 1000: -2 reads 0, 0 reads 500, 2 reads 1000.
					return (int)(((Module1.GetSaturationScale(heatVisualizer)) + 2.0) * 250);
				}
				return 0;
			}
			set {
				if (usesHeatVisualizer)
				{
					alPGPHeatAndSaturationVisualizer *heatVisualizer = (alPGPHeatAndSaturationVisualizer *)visualizer;
					// Inverse: 500 × 0.004 - 2 stores 0, and 1000 stores 2.
					Module1.SetSaturationScale(heatVisualizer, (float)(((double)value * 0.004f) - 2.0));
					Modified = true;
					if (replicate_to_siblings)
					{
						replicate_to_siblings = false;
						foreach (var item in particleList.SelectedRows)
						{
							ParticleData iData = (ParticleData)((DataGridViewRow)item).DataBoundItem;
							if ((iData != null) && (iData != this))
							{
								iData.SaturationScalePerThousandth = value;

							}
						}
						replicate_to_siblings = true;
					}
				}
			}
		}

		#endregion Heat Visualizer Configuration


		#region External Availability
		public EmitterData EmitterData
		{
			get 
			{
				return emitterData;
			}
		}

		unsafe public alPGParticleEmitter *Emitter
		{
			get 
			{
				return emitterData.Emitter;
			}
		}

		unsafe public alPGParticle *Particle
		{
			get 
			{
				return particle;
			}
		}
		#endregion External Availability


		/// <summary>
		/// Re-reads the visualizer from the particle and switches the heat properties on, so it
		/// belongs after the particle's visualizer has become the heat and saturation kind; the
		/// constructor calls it when that is already so.
		/// </summary>
		unsafe public void Converted_To_Heat()
		{

			supportsHeat = true;
			usesHeatVisualizer = true;
			visualizer = Module1.GetParticleVisualizer(particle);

		}
		#region IDisposable Support

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {

				// After this, members that go through emitterData, such as Modified, EmitterName
				// and Emitter, throw NullReferenceException.
				emitterData = null;
				if (particle != null)
				{
					// The reference the constructor took over is released here; the null check
					// keeps a second Dispose from releasing it again.
					Module1.ReleaseRef(&particle->RefCountClass);
					particle = null;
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
