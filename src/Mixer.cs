using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sums the audio of many AudioSources into one output of its own, then measures its RMS level.
/// </summary>
public class Mixer : MonoBehaviour
{
	public	GameObject[]	channel_sources;
	public  bool			mute;
	[HideInInspector]
	public  int				num_channels;		// read-only (set automatically)
	public	float[]			channel_levels;		// add channel gain levels in inspector (optional)

	[HideInInspector]
	public	float[][]		channels_data;		// internal use only
	[HideInInspector]
	public	bool			ready;				// internal use only

	// list of Unity audio sources to mix together
	private List<GameObject> aSource_go;

	// buffer and clip frequency variables  (read-only)
	public static int buffer_length, buffer_count, channels;
	public static int sampleRate;

    public float level;

	// mixer initialisation ==>
	void Awake()
	{
        // get dsp buffer length
		AudioSettings.GetDSPBufferSize(out buffer_length, out buffer_count);

        // get output clip frequency
		sampleRate = AudioSettings.outputSampleRate;
        // Counts the output channels of the speaker mode (its enum value is not the count); buffers are
        // sized from it.
        switch (AudioSettings.speakerMode)
        {
            case AudioSpeakerMode.Mono:         channels = 1; break;
            case AudioSpeakerMode.Quad:         channels = 4; break;
            case AudioSpeakerMode.Surround:     channels = 5; break;
            case AudioSpeakerMode.Mode5point1:  channels = 6; break;
            case AudioSpeakerMode.Mode7point1:  channels = 8; break;
            default:                            channels = 2; break;
        }
        
        // add and initialise new audio source attached to this game object
		gameObject.AddComponent<AudioSource>();
		// A looping silent clip keeps this source playing, so OnAudioFilterRead is called
		// continually.
		GetComponent<AudioSource>().clip = AudioClip.Create("dummy clip не трогать", sampleRate, channels, sampleRate, false, false);
		GetComponent<AudioSource>().loop = true;
		GetComponent<AudioSource>().Play();

		// create list of audio sources
		aSource_go		= new List<GameObject>();
        // A source on a root object is added once, directly: GetComponentsInChildren includes the
        // root, so the children's loop skips it.
        if(channel_sources != null)
		foreach(GameObject go in channel_sources)
		{
			//add first gameobject audio source to list
			if(go.GetComponent<AudioSource>() != null)
				aSource_go.Add (go);

			// add children audio sources
			AudioSource[] audios	= go.GetComponentsInChildren<AudioSource>(true);
			if(audios  != null && audios.Length > 0)
				foreach(AudioSource audio in audios)
					if(audio.gameObject != go)
						aSource_go.Add (audio.gameObject);
		}

		// get number of audio sources in list
		num_channels	= aSource_go.Count;

		if(num_channels > 0)
		{
			// Keeps the levels set in the inspector; every other channel starts at 1.
			int given				= channel_levels == null ? 0 : channel_levels.Length;
			System.Array.Resize(ref channel_levels, num_channels);	// audio source level variables (individually fadeable in inspector (optional))
			//channels initialised = num_channels x channels in clip x buffer length
			channels_data			= new float[num_channels][];

			for(int i = 0; i < num_channels; i++)
			{
				//default channel level = 1
				if(i >= given)
					channel_levels[i]	= 1.0f;				
				// initialise channel data buffer
				channels_data[i] = new float[channels*buffer_length];
				// initialise channel data script on audio source object
				Channel channel 			= aSource_go[i].AddComponent<Channel>();
				channel.Init(this, i);
			}
            ready = true;
        }

	}

	// function to add audio source at runtime
	public void AddAudioSourceGameobject(GameObject go)
	{
		// Lowered during the rebuild so the audio thread skips mixing while arrays are swapped.
		ready			= false;

		aSource_go.Add (go);

		Channel channel = go.AddComponent<Channel>();
		channel.Init(this, num_channels);

		// get number of audio sources in list
		num_channels	= aSource_go.Count;

		// re-initialise channel variables: earlier levels are kept, new channels start at 1
		int given					= channel_levels == null ? 0 : channel_levels.Length;
		System.Array.Resize(ref channel_levels, num_channels);
		channels_data			= new float[num_channels][];

		for(int i = 0; i < num_channels; i++)
        {
            if (i >= given)
                channel_levels[i] = 1.0f;
            channels_data[i] = new float[channels * buffer_length];
        }

        ready = true;
	}

	// function to add hierarchy of audio sources at runtime
	public void AddHierarchyWithAudioSources(GameObject go)
	{
		ready			= false;

		if(go.GetComponent<AudioSource>() != null)
			aSource_go.Add (go);

		// add children audio sources
		AudioSource[] audios	= go.GetComponentsInChildren<AudioSource>(true);
		if(audios  != null && audios.Length > 0)
			foreach(AudioSource audio in audios)
				if(audio.gameObject != go)
					aSource_go.Add (audio.gameObject);

		// initialise channel data script on each added audio source object
		for(int i = num_channels; i < aSource_go.Count; i++)
			aSource_go[i].AddComponent<Channel>().Init(this, i);

		// get number of audio sources in list
		num_channels	= aSource_go.Count;

		// re-initialise channel variables: earlier levels are kept, new channels start at 1
		int given					= channel_levels == null ? 0 : channel_levels.Length;
		System.Array.Resize(ref channel_levels, num_channels);
		channels_data				= new float[num_channels][];

		for(int i = 0; i < num_channels; i++)
        {
            if (i >= given)
                channel_levels[i] = 1.0f;
            channels_data[i] = new float[channels * buffer_length];
        }

        ready = true;
	}
	// <== END of mixer initialisation


	void Start () {
	}

    // Mixing done here each sample or chunk of samples <==
    void OnAudioFilterRead(float[] data, int channels)
	{
		// The channels parameter hides the static field inside this method.
		if(ready)
		{
			level = 0.0f;

			for(int i = 0; i < data.Length; i++)
			{
				data[i] = 0.0f;
				for(int j = 0; j < num_channels; j++)
				{
					// Each Channel buffer is indexed by this output index, so the buffers must be
					// at least data.Length long.
					data[i] += (mute?0.0f:1.0f) * channel_levels[j] * channels_data[j][i];
				}

				level += (data[i] * data[i]);
			}

			// RMS over the whole block: samples of ±0.5 give a level of 0.5.
			level = Mathf.Sqrt(level/data.Length);
		}

	}
}
