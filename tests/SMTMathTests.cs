/*
 * The tests pin the rounding and scaling of SMTMath with worked values, including negatives and
 * values that sit near a half.
 */
using QuasaVo.MT5CommonAPI;
using Xunit;

namespace QuasaVo.MT5CommonAPI.Tests;

public class SMTMathTests
{
	[Fact]
	public void PriceNormalizeRoundsHalfAwayFromZero()
	{
		// 1.005 is stored a little below 1.005, so reaching 1.01 needs rounding that carries past
		// the exact half, while 1.0049 stays at 1.0.
		Assert.Equal(1.01, SMTMath.PriceNormalize(1.005, 2));
		Assert.Equal(-1.01, SMTMath.PriceNormalize(-1.005, 2));
		Assert.Equal(1.0, SMTMath.PriceNormalize(1.0049, 2));
		Assert.Equal(0.001, SMTMath.DecPow(-3));
	}

	[Fact]
	public void VolumesConvertToAndFromTheirIntegerForm()
	{
		// The values imply a scale of 10^4: 1.23456 × 10000 = 12345.6 → 12346, 12346 / 10000 =
		// 1.2346, and 25000 / 10000 × 100000 = 250000.
		Assert.Equal(12346ul, SMTMath.VolumeToInt(1.23456));
		Assert.Equal(1.2346, SMTMath.VolumeToDouble(12346));
		Assert.Equal(250000.0, SMTMath.VolumeToSize(25000, 100000.0));
		Assert.Equal(25000ul, SMTMath.VolumeFromSize(250000.0, 100000.0));
	}

	[Fact]
	public void ExtVolumesConvert()
	{
		// Ext volumes use 10^8: 0.123456789 × 10^8 = 12345678.9 → 12345679; −1.5 gives −150000000
		// as an unsigned two's-complement value; ext and plain volumes differ by 10^4.
		Assert.Equal(12345679ul, SMTMath.VolumeExtToInt(0.123456789));
		Assert.Equal(unchecked((ulong)-150000000L), SMTMath.VolumeExtToInt(-1.5));
		Assert.Equal(0.12345679, SMTMath.VolumeExtToDouble(12345679));
		Assert.Equal(150.0, SMTMath.VolumeExtToSize(150000000, 100.0));
		Assert.Equal(150000000ul, SMTMath.VolumeExtFromSize(150.0, 100.0));
		Assert.Equal(15000ul, SMTMath.VolumeFromVolumeExt(150000000));
		Assert.Equal(150000000ul, SMTMath.VolumeExtFromVolume(15000));
	}

	[Fact]
	public void MoneyAddsAndComparesToItsDigits()
	{
		// 0.1 + 0.2 is 0.30000000000000004 in double and comes back as 0.3. Both 1.0009 and 1.0011
		// round to 1.00, so the asserts place MoneyEqual's tolerance for 2 digits between 0.0009
		// and 0.0011.
		Assert.Equal(0.3, SMTMath.MoneyAdd(0.1, 0.2, 2));
		Assert.True(SMTMath.MoneyEqual(1.0, 1.0009, 2));
		Assert.False(SMTMath.MoneyEqual(1.0, 1.0011, 2));
	}
}
