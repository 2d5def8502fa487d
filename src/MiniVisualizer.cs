/*
 * Drives a level bar for the parent's AudioSource. Each frame it sums the 64-bin spectra of both
 * channels scaled by volume and keeps the highest level in V_ran. It then lowers V_ran by 0.02 and
 * sets the Up sprite's top anchor from it. Up shows at alpha 0.8 while V_ran is above zero and
 * otherwise fades by 0.03 per frame.
 */
using UnityEngine;

public class MiniVisualizer: MonoBehaviour
{
    private GameObject Obj_up;
    private GameObject Obj_down;
    private int numSamples = 64;
    private float[] numberleft = new float[64];
    private float[] numberright = new float[64];
    private float vl;
    private float vr;
    private float out_volumeLeft;
    private float out_volumeRight;
    private float alpha = 0.5f;
    public bool visualXOn;

    public float V_ran;

    void Awake()
    {
        Obj_down = transform.FindChild("Down").gameObject;
        Obj_up = transform.FindChild("Up").gameObject;
        Obj_up.GetComponent<UISprite>().alpha = 0f;
        visualXOn = false;
    }

    void Update()
    {
        float summ = 0;

        // At volume 0 the spectrum is skipped and the level stays 0.
        if (transform.parent.GetComponent<AudioSource>().volume != 0)
        {
            numberleft = transform.parent.GetComponent<AudioSource>().GetSpectrumData(numSamples, 0, FFTWindow.BlackmanHarris);
            numberright = transform.parent.GetComponent<AudioSource>().GetSpectrumData(numSamples, 1, FFTWindow.BlackmanHarris);

            for (int n = 0; n < numSamples; n++)
            {
                summ = summ + (numberleft[n] + numberright[n]) * transform.parent.GetComponent<AudioSource>().volume;
            }
        }

        // Halving averages the two channels: every bin at 0.01 in both, at volume 1, gives 64 ×
        // 0.02 / 2 = 0.64. Larger sums are capped at 1.
        summ = summ / 2;
        if (summ > 1)
        {
            summ = 1;
        }

        // This tests the level held from the previous frame, before this frame's peak is applied.
        if (V_ran <= 0)
        {
            if (Obj_up.GetComponent<UISprite>().alpha > 0)
            {
                Obj_up.GetComponent<UISprite>().alpha = Obj_up.GetComponent<UISprite>().alpha - 0.03f;
            }
        }
        else
        {
            Obj_up.GetComponent<UISprite>().alpha = 0.8f;
        }

        if (V_ran < summ)
        {
            V_ran = summ;
        }
        else
        {
        }

        //визуализация секвенсора
        if (this.gameObject == GameObject.Find("VisualizerY"))
        {
            if (GLOBAL_VARIABLES.cabelSeqOn == true)
            {
                // When cabelSeqOn is set, VisualizerY uses the Mixer's RMS output level in place
                // of the spectrum sum.
                summ = GameObject.Find("Harvester_DM").GetComponent<Mixer>().level;
            }

            if (V_ran < summ)
            {
                V_ran = summ;
            }
            else
            {
                // Together with the decay below, VisualizerY falls by 0.04 per frame when the
                // level is not rising.
                V_ran = V_ran - 0.02f;
            }                        
        }

        if (V_ran >= 1)
        {
            V_ran = 1;
        }

        V_ran = V_ran - 0.02f;

        Obj_up.GetComponent<UISprite>().topAnchor.relative = V_ran;
    }
}
