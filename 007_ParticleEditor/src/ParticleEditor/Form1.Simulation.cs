using System;
using PriroNor;

namespace ParticleEditor
{
    // The preview's animation loop, which the simulation window's play, stop, pause and step buttons
    // drive through PlayState, the window's dynamic settings and wind, and its settings kept in the
    // preferences from one run to the next.
    public unsafe partial class Form1
    {
        /// <summary>
        /// Plays the preview: when stopped, a new simulation of the selected emitter from its start;
        /// when paused or stepping, on from where it was.
        /// </summary>
        public void Start_Animation()
        {
            if (PlayState == StateEnum.SHUTDOWN)
            {
                return;
            }
            if (PlayState == StateEnum.INIT)
            {
                PEEmitterWrapperClass emitter = SelectedPublicEmitter ?? SelectedPrivateEmitter;
                PE5_C_Wrapper.SetShellEmitter(AlamoShell, emitter != null ? emitter.GetEmitter() : null);
            }
            PlayState = StateEnum.PLAYING;
            RenderTimer.Enabled = true;
            StatsTimer.Enabled = true;
            SimulationControlWindow.Playing = true;
            SimulationControlWindow.Paused = false;
        }

        // A frame: playing or stepping simulates one timer interval (a step then pauses), and the
        // preview is drawn again.
        private void RenderTimer_Tick(object sender, EventArgs e)
        {
            if (InRenderTick)
            {
                return;
            }
            InRenderTick = true;
            if (PlayState == StateEnum.PLAYING || PlayState == StateEnum.SINGLE_STEP)
            {
                SimulationControlWindow.Runtime = PE5_C_Wrapper.UpdateShell(AlamoShell, RenderTimer.Interval);
                if (PlayState == StateEnum.SINGLE_STEP)
                {
                    PlayState = StateEnum.PAUSED;
                    SimulationControlWindow.Paused = true;
                }
            }
            SimulationControlWindow.AwakeState = !Preferences.SleepTestActive;
            RenderPanel.Invalidate();
            InRenderTick = false;
        }

        private void Dynamic_Settings_Changed(object sender, EventArgs e)
        {
            SimulationWindow window = SimulationControlWindow;
            SimulationWindow.TargetVector attractor = window.AttractorTarget;
            SimulationWindow.TargetVector projectile = window.ProjectileTarget;
            PE5_C_Wrapper.SetShellDynamicSettings(AlamoShell, window.Energy, window.Size, window.ModelScale, window.DynamicParameter1, window.DynamicLOD);
            PE5_C_Wrapper.SetShellColors(AlamoShell, window.Brightness.Get_Color(), window.TeamColor.Get_Color());
            PE5_C_Wrapper.SetShellTargets(AlamoShell, attractor.x, attractor.y, attractor.z, projectile.x, projectile.y, projectile.z, window.TargetRadius);
        }

        private void Wind_Settings_Changed(object sender, EventArgs e)
        {
            SimulationWindow.TargetVector wind = SimulationControlWindow.Wind;
            PE5_C_Wrapper.SetShellWind(AlamoShell, wind.x, wind.y, wind.z, SimulationControlWindow.WindSpeed);
        }

        // The simulation window's settings as the preferences keep them (those of an earlier run; a
        // first run keeps the window's own), passed on to the renderer.
        private void Restore_Simulation_Settings()
        {
            SimulationWindow window = SimulationControlWindow;
            if (Preferences.WindowLocationsSet)
            {
                window.RestartOnInterval = Preferences.RestartOnInterval;
                window.RestartOnZeroParticles = Preferences.RestartOnZeroParticles;
                window.RestartInterval = Preferences.RestartInterval;
                window.RemoveEmitter = Preferences.RemoveEmitter;
                window.RemoveEmitterTime = Preferences.RemoveEmitterTime;
                window.MotionActive = Preferences.MotionActive;
                window.MotionType = Preferences.MotionType;
                window.MotionSize = Preferences.MotionSize;
                window.CyclesPerSecond = Preferences.CyclesPerSecond;
                window.AttractorTarget = Vector(Preferences.AttractorTargetPosition);
                window.ProjectileTarget = Vector(Preferences.ProjectileTargetPosition);
                window.Brightness = Preferences.EmitterBrightness;
                window.TeamColor = Preferences.TeamColor;
                window.ProjectileFlightDuration = Preferences.ProjectileFlightDuration;
                window.TargetRadius = Preferences.TargetRadius;
                window.Wind = Vector(Preferences.WindDirection);
                window.WindSpeed = Preferences.WindSpeed;
            }
            window.SleepSimulationActive = Preferences.SleepTestActive;
            Restart_Parameters_Changed(window, null);
            Remove_Emitter_Parameters_Changed(window, null);
            Motion_Simulation_Parameters_Changed(window, null);
            Dynamic_Settings_Changed(window, null);
            Wind_Settings_Changed(window, null);
            Sleep_Simulation_Settings_Changed(window, null);
        }

        // At exit: the loop ends for good, and the simulation window's settings go into the
        // preferences (saved with them).
        private void Shut_Down_Simulation()
        {
            Stop_Animation();
            PlayState = StateEnum.SHUTDOWN;
            SimulationWindow window = SimulationControlWindow;
            Preferences.RestartOnInterval = window.RestartOnInterval;
            Preferences.RestartOnZeroParticles = window.RestartOnZeroParticles;
            Preferences.RestartInterval = window.RestartInterval;
            Preferences.RemoveEmitter = window.RemoveEmitter;
            Preferences.RemoveEmitterTime = window.RemoveEmitterTime;
            Preferences.MotionActive = window.MotionActive;
            Preferences.MotionType = window.MotionType;
            Preferences.MotionSize = window.MotionSize;
            Preferences.CyclesPerSecond = window.CyclesPerSecond;
            Preferences.AttractorTargetPosition = new PrefsVector3Class(window.AttractorTarget.x, window.AttractorTarget.y, window.AttractorTarget.z);
            Preferences.ProjectileTargetPosition = new PrefsVector3Class(window.ProjectileTarget.x, window.ProjectileTarget.y, window.ProjectileTarget.z);
            Preferences.EmitterBrightness = window.Brightness;
            Preferences.TeamColor = window.TeamColor;
            Preferences.ProjectileFlightDuration = window.ProjectileFlightDuration;
            Preferences.TargetRadius = window.TargetRadius;
            Preferences.WindDirection = new PrefsVector3Class(window.Wind.x, window.Wind.y, window.Wind.z);
            Preferences.WindSpeed = window.WindSpeed;
        }

        private static SimulationWindow.TargetVector Vector(PrefsVector3Class vector)
        {
            return new SimulationWindow.TargetVector(vector.x, vector.y, vector.z);
        }
    }
}
