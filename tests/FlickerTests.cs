/*
 * Checks the light flicker by setting the clock and reading Update: each wave shape must land on
 * its value between trough and crest, and noise must ease between two random targets.
 */
using UnityEngine;
using Xunit;

public class FlickerTests
{
	[Theory]
	[InlineData(WaveFunction.SIN, 0.25f, 3f)]
	[InlineData(WaveFunction.TRI, 0.125f, 1.5f)]
	[InlineData(WaveFunction.SQR, 0.75f, 1f)]
	[InlineData(WaveFunction.SAW, 0.5f, 2.5f)]
	[InlineData(WaveFunction.INVSAW, 0.25f, 2.75f)]
	public void EachWaveIsScaledOntoTroughToCrest(WaveFunction wave, float phase, float expected)
	{
		Time.time = 10f;
		Flicker flicker = new Flicker { settings = new FlickerSettings { waveFunction = wave, crest = 3f, trough = 1f, phase = phase, frequency = 1f } };

		Assert.Equal(expected, flicker.Update(), 4);
	}

	[Fact]
	public void NoiseEasesFromTheOldTargetToTheNewOne()
	{
		// Frequency 0 keeps the wave part at 1, so each reading is 1 plus the noise; the asserts
		// show the ease running two seconds, from time 1 to time 3.
		Flicker flicker = new Flicker { settings = new FlickerSettings { waveFunction = WaveFunction.SQR, trough = -1f, frequency = 0f, noise = 1f, noiseFrequency = new Vector2 { x = 2f, y = 2f } } };

		float At(float time)
		{
			Time.time = time;
			return flicker.Update();
		}

		float first = At(1f);
		float oldTarget = flicker._noiseValue_01;
		float newTarget = flicker._noiseValue_02;
		Assert.Equal(1f + oldTarget, first, 4);
		Assert.Equal(1f + (oldTarget + newTarget) / 2f, At(2f), 4);
		Assert.Equal(1f + newTarget, At(3f), 4);

		// With a zero noise frequency the value jumps: the last target becomes the old one and a
		// fresh target applies at once.
		flicker.settings.noiseFrequency = new Vector2();
		float jump = At(4f);
		Assert.Equal(newTarget, flicker._noiseValue_01);
		Assert.Equal(1f + flicker._noiseValue_02, jump, 4);
	}
}
