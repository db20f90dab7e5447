using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace ValdaLor
{
    /// <summary>
    /// The game's sounds: plays the XACT cue named in SoundName, and holds the three background
    /// songs. The XACT project is Content/Audio/RecallSpace.xgs with its Wave Bank and Sound Bank.
    /// </summary>
    public class Sound : Component
    {
        private AudioEngine audioEngine;
        private WaveBank waveBank;
        private SoundBank soundBank;
        //the cue last played
        public Cue cue;
        public string Name;
        public string SoundName;
        //false stops the cue still playing when the next one starts
        public bool PlaySimultaniously;
        public Song mBackgroundMusic1;
        public Song mBackgroundMusic2;
        public Song mBackgroundMusic3;
        //set in the settings menu: whether effects play at all
        public static bool EffectsOn = true;
        //set in the settings menu: the volume of the XACT category the effect cues are in
        private const string EffectsCategory = "Default";
        private static float effectsVolume = 1f;
        private static AudioEngine effectsEngine;

        public Song BackGroundSound1
        {
            get { return mBackgroundMusic1; }
        }
        public Song BackGroundSound2
        {
            get { return mBackgroundMusic2; }
        }
        public Song BackGroundSound3
        {
            get { return mBackgroundMusic3; }
        }
        /// <summary>
        /// The volume of the effects, 0 to 1, set in the settings menu.
        /// </summary>
        public static float EffectsVolume
        {
            get { return effectsVolume; }
            set
            {
                effectsVolume = value;
                if (effectsEngine != null)
                    effectsEngine.GetCategory(EffectsCategory).SetVolume(value);
            }
        }
        /// <summary>
        /// Whether a background song starts over when it ends.
        /// </summary>
        public bool PlayBackgroundInLoop
        {
            get { return MediaPlayer.IsRepeating; }
            set { MediaPlayer.IsRepeating = value; }
        }

        public Sound(string name, GameScreen parent)
            : base(parent)
        {
            Name = name;
            audioEngine = new AudioEngine("Content/Audio/RecallSpace.xgs");
            waveBank = new WaveBank(audioEngine, "Content/Audio/Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content/Audio/Sound Bank.xsb");
            effectsEngine = audioEngine;
            EffectsVolume = effectsVolume;
        }

        public void PlaySound()
        {
            if (!EffectsOn)
                return;
            if (!PlaySimultaniously && cue != null && cue.IsPlaying)
                cue.Stop(AudioStopOptions.Immediate);
            cue = soundBank.GetCue(SoundName);
            cue.Play();
        }
        public void PauseSound()
        {
            if (cue != null && cue.IsPlaying)
                cue.Pause();
        }

        public override void Update()
        {
            audioEngine.Update();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                soundBank.Dispose();
                waveBank.Dispose();
                audioEngine.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
