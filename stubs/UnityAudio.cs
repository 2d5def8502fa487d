// Stand-in for Unity's audio, not Unity itself: clips, sources and the DSP settings that the scripts
// read. Each frame every source renders one block (Host.Frame): its clip from the play position,
// stepped by pitch, times volume, panned, then through OnAudioFilterRead of its object's components.
using System;

namespace UnityEngine
{
    public enum AudioSpeakerMode { Mono = 1, Stereo = 2, Quad = 3, Surround = 4, Mode5point1 = 5, Mode7point1 = 6 }

    public enum FFTWindow { BlackmanHarris }

    public static class AudioSettings
    {
        /// <summary>
        /// Fixed at 44100 here, while Unity reports the sample rate of the running audio output.
        /// </summary>
        public static int outputSampleRate => 44100;
        public static AudioSpeakerMode speakerMode { get; set; } = AudioSpeakerMode.Stereo;

        // How many channels the output's blocks interleave in this speaker mode.
        internal static int outputChannels => speakerMode switch
        {
            AudioSpeakerMode.Mono => 1,
            AudioSpeakerMode.Quad => 4,
            AudioSpeakerMode.Surround => 5,
            AudioSpeakerMode.Mode5point1 => 6,
            AudioSpeakerMode.Mode7point1 => 8,
            _ => 2
        };

        public static void GetDSPBufferSize(out int bufferLength, out int numBuffers)
        {
            // Always 1024 and 4 here, while Unity reports the buffer settings of its audio system.
            bufferLength = 1024;
            numBuffers = 4;
        }
    }

    public class AudioClip : Object
    {
        private float[] data;
        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
        {
            // The _3D and stream arguments are ignored here, while Unity makes a streamed clip
            // when stream is true.
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, data = new float[lengthSamples * channels] };
        }

        public bool SetData(float[] values, int offsetSamples)
        {
            Array.Copy(values, 0, data, offsetSamples * channels, Math.Min(values.Length, data.Length - offsetSamples * channels));
            return true;
        }

        internal float Sample(int frame, int channel) => data[frame * channels + Math.Min(channel, channels - 1)];
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f;
        public bool loop;
        private float sourceVolume = 1f;
        private float pan;
        private double playPosition;
        private float[] lastBlock;

        public float volume { get => sourceVolume; set => sourceVolume = Math.Clamp(value, 0f, 1f); }
        public float panStereo { get => pan; set => pan = Math.Clamp(value, -1f, 1f); }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            playPosition = 0;
            isPlaying = clip != null;
        }

        public void Stop() => isPlaying = false;

        internal void Render()
        {
            AudioSettings.GetDSPBufferSize(out int length, out _);
            int channels = AudioSettings.outputChannels;
            float[] data = new float[length * channels];
            float[] gain = { Math.Min(1f, 1f - pan) * volume, Math.Min(1f, 1f + pan) * volume };
            double step = clip == null ? 0 : pitch * clip.frequency / AudioSettings.outputSampleRate;
            for (int i = 0; i < length && isPlaying; i++)
            {
                if (playPosition >= clip.samples)
                {
                    if (loop)
                        playPosition %= clip.samples;
                    else
                    {
                        isPlaying = false;
                        break;
                    }
                }
                for (int c = 0; c < channels; c++)
                    data[i * channels + c] = clip.Sample((int)playPosition, c) * gain[Math.Min(c, 1)];
                playPosition += step;
            }
            foreach (Component c in gameObject.components.ToArray())
                Host.Call(c, "OnAudioFilterRead", data, channels);
            lastBlock = data;
        }

        // Magnitude spectrum of the last block's channel: a Blackman-Harris windowed DFT over its
        // last 2 * numSamples frames, numSamples bins from 0 to half the sample rate.
        public float[] GetSpectrumData(int numSamples, int channel, FFTWindow window)
        {
            // The window argument is ignored and Blackman-Harris is always used, while in Unity
            // the argument chooses the window.
            float[] spectrum = new float[numSamples];
            if (lastBlock == null)
                return spectrum;
            int channels = AudioSettings.outputChannels, size = 2 * numSamples, start = lastBlock.Length / channels - size;
            double[] w = new double[size];
            double wsum = 0;
            for (int j = 0; j < size; j++)
            {
                double a = 2 * Math.PI * j / (size - 1);
                w[j] = 0.35875 - 0.48829 * Math.Cos(a) + 0.14128 * Math.Cos(2 * a) - 0.01168 * Math.Cos(3 * a);
                wsum += w[j];
            }
            for (int k = 0; k < numSamples; k++)
            {
                double re = 0, im = 0;
                for (int j = 0; j < size; j++)
                {
                    double x = lastBlock[(start + j) * channels + channel] * w[j], a = 2 * Math.PI * k * j / size;
                    re += x * Math.Cos(a);
                    im -= x * Math.Sin(a);
                }
                spectrum[k] = (float)(Math.Sqrt(re * re + im * im) / wsum);
            }
            return spectrum;
        }
    }
}
