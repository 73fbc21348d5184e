/*
 * Computes a time-varying value: a periodic wave chosen by FlickerSettings plus random noise that
 * eases between successive random targets, then maps the wave's -1 to 1 range onto trough to
 * crest. The owner calls Flicker.Update each frame and uses the returned value; it reads settings
 * on every call.
 */
using UnityEngine;

[System.Serializable]
public class Flicker
{
	public FlickerSettings settings;

	public float _noiseValue_01;
	public float _noiseValue_02;
	private float _noiseTime;
	private float _noiseFreq;

	public float Update()
	{
		float wave = (Time.time + settings.phase) * settings.frequency;
		// Keeps only the fractional part, so wave is the cycle position from 0 to 1; 2.3 becomes
		// 0.3.
		wave -= Mathf.Floor(wave);
		
		//Calculate wave
		float result = 1f;
		
		switch(settings.waveFunction)
		{
			case WaveFunction.SIN:	result = Mathf.Sin(wave * Mathf.PI * 2f);	break;
			// Rises from -1 at 0 to 1 at 0.5, then falls back to -1 at 1.
			case WaveFunction.TRI:	if (wave < 0.5f)	result = 4f * wave - 1f;
									else				result = -4f * wave + 3f;
									break;
			case WaveFunction.SQR:	if (wave < 0.5f)	result = 1f;
									else				result = -1f;
									break;
			// SAW and INVSAW return 0 to 1, so after scaling they span only the midpoint up to
			// crest.
			case WaveFunction.SAW:	result = wave; break;
			case WaveFunction.INVSAW:	result = 1f - wave; break;
		}
		
		// When the current noise interval ends, the old target becomes the start, a new target is
		// drawn within plus or minus noise, and the next interval length is drawn between
		// noiseFrequency.x and y seconds.
		if (Time.time > _noiseTime)
		{
			_noiseValue_01 = _noiseValue_02;
			_noiseValue_02 = (Random.value * 2f - 1f) * settings.noise;
			_noiseFreq = Random.Range(settings.noiseFrequency.x, settings.noiseFrequency.y);
			_noiseTime = Time.time + _noiseFreq;
		}
		
		// The lerp factor falls from 1 to 0 over the interval, moving the noise from the old
		// target to the new one.
		if (_noiseFreq > 0f)
			result += Mathf.Lerp(_noiseValue_02, _noiseValue_01, (_noiseTime - Time.time) / _noiseFreq);
		else
			result += _noiseValue_02;
		
		//Scale (crest -> trough)
		float scale = (settings.crest - settings.trough) * 0.5f;
		// With crest 1 and trough 0, scale and offset are both 0.5, so -1 maps to 0 and 1 maps to
		// 1.
		float offset = (settings.crest + settings.trough) * 0.5f;
		
		return result * scale + offset;
	}
}

[System.Serializable]
public class FlickerSettings
{
	public WaveFunction	waveFunction;
	public float	crest = 1f;
	public float	trough;
	
	public float	phase;
	public float	frequency = 0.5f;
	
	public float	noise;
	public Vector2	noiseFrequency;
}

public enum WaveFunction
{
	SIN,
	TRI,
	SQR,
	SAW,
	INVSAW
}
