/*
 * Copies each sample from its audio source into the mixer's row at channel_index and silences the
 * source, so it is heard only through the mixer; Init must run first.
 */
using UnityEngine;

public class Channel : MonoBehaviour
{
	[HideInInspector]
	public	int				channel_index;
	[HideInInspector]
	public	Mixer			mixer;

	public void Init(Mixer mixer, int index)
	{
		this.mixer			= mixer;
		channel_index		= index;
	}

	void Start () {}

	void OnAudioFilterRead(float[] data, int channels)
	{
        for (int i = 0; i < data.Length; i++)
        {
            mixer.channels_data[channel_index][i] = data[i];
            data[i] = 0.0f; //mute output of individual audio source
        }
	}
}
