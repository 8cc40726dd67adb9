/*
 * The tests check week and day starts on Unix seconds in UTC, and that Time64 reads the current
 * clock.
 */
using System;
using QuasaVo.MT5CommonAPI;
using Xunit;

namespace QuasaVo.MT5CommonAPI.Tests;

public class SMTTimeTests
{
	/// <summary>
	/// A UTC timestamp at the top of the given hour.
	/// </summary>
	private static long At(int year, int month, int day, int hour)
	{
		return new DateTimeOffset(year, month, day, hour, 0, 0, TimeSpan.Zero).ToUnixTimeSeconds();
	}

	[Fact]
	public void WeekBeginIsTheSundayBefore()
	{
		Assert.Equal(0, SMTTime.WeekBegin(345599));
		// 2024-01-01 is a Monday, so its week begins at midnight of Sunday 2023-12-31 in the year
		// before, and Friday 2024-01-05 at 23:00 maps to the same Sunday.
		Assert.Equal(At(2023, 12, 31, 0), SMTTime.WeekBegin(At(2024, 1, 1, 10)));
		Assert.Equal(At(2023, 12, 31, 0), SMTTime.WeekBegin(At(2024, 1, 5, 23)));
	}

	[Fact]
	public void DayBeginIsMidnight()
	{
		Assert.Equal(At(2024, 1, 5, 0), SMTTime.DayBegin(At(2024, 1, 5, 23) + 59));
	}

	[Fact]
	public void Time64IsTheClock()
	{
		// The read is bracketed by two clock readings in whole seconds, so equal values pass.
		long before = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		long now = SMTTime.Time64();
		Assert.InRange(now, before, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
	}
}
