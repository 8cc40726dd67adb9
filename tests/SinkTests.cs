/*
 * The tests register the sinks of TestSinks.cs and play the host: Host.Fire and Host.Hook call
 * entry i of the sink's native table, and each test compares the sink's Log with the events that
 * should reach its overrides. For the user sink, entries 5 to 8 carry login, logout, archive and
 * restore, and 9 to 13 its hooks; for the tick sink, 2 and 3 are the hooks. Hook tests check that
 * the code an override answers reaches the host as a uint, and that changes to hooked data are
 * kept only when accepted.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using MT5Host;
using QuasaVo.MT5CommonAPI;
using Xunit;

namespace QuasaVo.MT5CommonAPI.Tests;

public unsafe class SinkTests
{
	/// <summary>
	/// A second answer for the hooks, beside MT_RET_OK, showing that the host gets whatever code
	/// the override returns.
	/// </summary>
	private const MTRetCode Rejected = (MTRetCode)7;

	/// <summary>
	/// Registration must answer MT_RET_OK and leave a non-zero native pointer, which is what Fire
	/// and Hook index through.
	/// </summary>
	private static void* Registered(ITestSink sink)
	{
		Assert.Equal(MTRetCode.MT_RET_OK, sink.RegisterSink());
		Assert.NotEqual(IntPtr.Zero, sink.Native);
		return (void*)sink.Native;
	}

	// As the host: an add with no record, then add, update and delete each with a record of its own,
	// clean with a login, and sync; only the events the sink overrides must arrive. Dispose frees the native sink.
	private static void CheckEvents(ITestSink sink, string events)
	{
		void* native = Registered(sink);
		ulong[] ids = { Host.NewId(), Host.NewId(), Host.NewId(), Host.NewId() };
		// The add with a null record must reach no override, because the expected log holds a
		// single add, for ids[0].
		Host.Fire(native, 0, (void*)null);
		Host.Fire(native, 0, Host.NewRecord<byte>(ids[0]));
		Host.Fire(native, 1, Host.NewRecord<byte>(ids[1]));
		Host.Fire(native, 2, Host.NewRecord<byte>(ids[2]));
		Host.Fire(native, 3, ids[3]);
		Host.Fire(native, 4);
		string[] all = { "add " + ids[0], "update " + ids[1], "delete " + ids[2], "clean " + ids[3], "sync" };
		// Keeps the expected events whose first word is in events, in firing order; for "update
		// sync" that is "update <ids[1]>" and "sync".
		Assert.Equal(all.Where(e => events.Split(' ').Contains(e.Split(' ')[0])), sink.Log);
		// Dispose must free the native sink and leave Native at zero.
		sink.Dispose();
		Assert.Equal(IntPtr.Zero, sink.Native);
	}

	[Fact]
	public void ConfigSinksDeliverTheirEvents()
	{
		CheckEvents(new ConSymbolTestSink(), "add update delete sync");
		CheckEvents(new ConGroupTestSink(), "add update delete sync");
		CheckEvents(new ConGatewayTestSink(), "add update delete sync");
		// The common sink overrides only update and sync, so only those are expected.
		CheckEvents(new ConCommonTestSink(), "update sync");
		CheckEvents(new ConEmailTestSink(), "add update delete sync");
		CheckEvents(new ConFeederTestSink(), "add update delete sync");
		CheckEvents(new ConFirewallTestSink(), "add update delete sync");
		CheckEvents(new ConHistorySyncTestSink(), "add update delete sync");
		CheckEvents(new ConHolidayTestSink(), "add update delete sync");
		CheckEvents(new ConManagerTestSink(), "add update delete sync");
		CheckEvents(new ConMessengerTestSink(), "add update delete sync");
		CheckEvents(new ConRouteTestSink(), "add update delete sync");
		CheckEvents(new ConPluginTestSink(), "add update delete sync");
		CheckEvents(new ConReportTestSink(), "add update delete sync");
		CheckEvents(new ConServerTestSink(), "add update delete sync");
	}

	// The records of an event stay the host's: collecting the wrappers that the sink made must not release them.
	[Fact]
	public void ConfigEventRecordsAreNotReleasedWhenTheirWrappersAreCollected()
	{
		// Each sink gets add, update and delete with fresh records. After collection, any release
		// counted for those ids would mean a wrapper made during an event released a record the
		// host still holds.
		ITestSink[] sinks = { new ConHolidayTestSink(), new ConManagerTestSink(), new ConMessengerTestSink(), new ConHistorySyncTestSink() };
		ulong[] ids = sinks.SelectMany(FireEachEvent).ToArray();
		GC.Collect();
		GC.WaitForPendingFinalizers();
		Assert.All(ids, id => Assert.Equal(0, Host.Released(id)));
		// Keeps the sinks reachable through the collection, so only the wrappers made inside the
		// events can be collected.
		GC.KeepAlive(sinks);
	}

	/// <summary>
	/// NoInlining keeps the native pointer and the event records in this frame, so none of them is
	/// reachable once it returns.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static ulong[] FireEachEvent(ITestSink sink)
	{
		void* native = Registered(sink);
		ulong[] ids = { Host.NewId(), Host.NewId(), Host.NewId() };
		for (int i = 0; i < ids.Length; i++)
		{
			Host.Fire(native, i, Host.NewRecord<byte>(ids[i]));
		}
		return ids;
	}

	[Fact]
	public void TradeSinksDeliverTheirEvents()
	{
		CheckEvents(new OrderTestSink(), "add update delete clean sync");
		CheckEvents(new HistoryTestSink(), "add update delete clean sync");
		CheckEvents(new PositionTestSink(), "add update delete clean sync");
		CheckEvents(new DailyTestSink(), "add update delete clean sync");
		CheckEvents(new DealTestSink(), "add update delete clean sync");
		// The exposure and summary sinks override only update.
		CheckEvents(new ExposureTestSink(), "update");
		CheckEvents(new SummaryTestSink(), "update");
		CheckEvents(new RequestTestSink(), "add update delete sync");
		CheckEvents(new UserTestSink(), "add update delete clean sync");

		DealTestSink deals = new DealTestSink();
		void* native = Registered(deals);
		ulong[] ids = { Host.NewId(), Host.NewId(), Host.NewId() };
		// Entry 5 of the deal sink passes deal, account and position; the call with a null
		// position must reach no override, so only the second call is logged.
		Host.Fire(native, 5, Host.NewRecord<byte>(ids[0]), Host.NewRecord<byte>(ids[1]), null);
		Host.Fire(native, 5, Host.NewRecord<byte>(ids[0]), Host.NewRecord<byte>(ids[1]), Host.NewRecord<byte>(ids[2]));
		Assert.Equal(new[] { $"perform {ids[0]} {ids[1]} {ids[2]}" }, deals.Log);
	}

	[Fact]
	public void UserSinkDeliversLoginsArchivesAndHookCodes()
	{
		UserTestSink sink = new UserTestSink();
		void* native = Registered(sink);
		ulong[] ids = { Host.NewId(), Host.NewId() };
		// prev stands for the record before an update; user comes with each event.
		void* prev = Host.NewRecord<byte>(ids[0]);
		void* user = Host.NewRecord<byte>(ids[1]);
		Host.Fire(native, 5, "127.0.0.1", user, (uint)CIMTUser.EnUsersConnectionTypes.USER_TYPE_CLIENT_WEB);
		// A login with a null ip must not reach OnUserLogin, because the expected log holds a
		// single login.
		Host.Fire(native, 5, null, user, 0);
		Host.Fire(native, 6, "127.0.0.2", user, (uint)CIMTUser.EnUsersConnectionTypes.USER_TYPE_MANAGER);
		Host.Fire(native, 7, user);
		Host.Fire(native, 8, user);
		Assert.Equal(new[]
		{
			$"login 127.0.0.1 {ids[1]} USER_TYPE_CLIENT_WEB", $"logout 127.0.0.2 {ids[1]} USER_TYPE_MANAGER",
			$"archive {ids[1]}", $"restore {ids[1]}"
		}, sink.Log);

		// Each pass clears the log and sets one code for every hook, so the same five hook lines
		// are expected under both codes.
		foreach (MTRetCode code in new[] { MTRetCode.MT_RET_OK, Rejected })
		{
			sink.Code = code;
			sink.Log.Clear();
			Assert.Equal((uint)code, Host.Hook(native, 9, user));
			// HookUserUpdate receives prev first and user second, as its log line shows.
			Assert.Equal((uint)code, Host.Hook(native, 10, prev, user));
			Assert.Equal((uint)code, Host.Hook(native, 11, user));
			Assert.Equal((uint)code, Host.Hook(native, 12, "127.0.0.1", user, (uint)CIMTUser.EnUsersConnectionTypes.USER_TYPE_CLIENT));
			Assert.Equal((uint)code, Host.Hook(native, 13, user));
			Assert.Equal(new[]
			{
				$"hook add {ids[1]}", $"hook update {ids[0]} {ids[1]}", $"hook delete {ids[1]}",
				$"hook login 127.0.0.1 {ids[1]} USER_TYPE_CLIENT", $"hook archive {ids[1]}"
			}, sink.Log);
		}
	}

	[Fact]
	public void TickSinkDeliversTicksAndKeepsOnlyAcceptedHookChanges()
	{
		TickTestSink sink = new TickTestSink();
		void* native = Registered(sink);
		// Host.Put marshals each value into native memory, and the sink reads what the host placed
		// there.
		MTTick tick = new MTTick { symbol = "GBPUSD", datetime = 1700000001, bid = 1.25, ask = 1.26, last = 1.255, volume = 7 };
		MTTickStat stat = new MTTickStat { symbol = "EURUSD", bid_high = 1.3, trade_reserved = new int[20], price_reserved = new int[14] };
		Host.Fire(native, 0, "EURUSD", Host.Put(new MTTickShort { datetime = 1700000000, bid = 1.1, ask = 1.2, last = 1.15, volume = 5 }));
		Host.Fire(native, 1, Host.Put(stat));
		Host.Fire(native, 4, 3, Host.Put(tick));
		Host.Fire(native, 5, 3, Host.Put(stat));
		Assert.Equal(new[]
		{
			"tick EURUSD 1700000000 1.1 1.2 1.15 5", "stat EURUSD 1.3",
			"feed 3 GBPUSD 1700000001 1.25 1.26 1.255 7", "statfeed 3 EURUSD 1.3"
		}, sink.Log);

		// With Code at its default, both hooks answer 0, and the bid set to 2.5 is written back
		// into the native tick while the symbol keeps its value.
		void* accepted = Host.Put(tick);
		void* acceptedStat = Host.Put(stat);
		Assert.Equal(0u, Host.Hook(native, 2, 3, accepted));
		Assert.Equal(0u, Host.Hook(native, 3, 3, acceptedStat));
		Assert.Equal(2.5, Host.Read<MTTick>(accepted).bid);
		Assert.Equal("GBPUSD", Host.Read<MTTick>(accepted).symbol);
		Assert.Equal(2.5, Host.Read<MTTickStat>(acceptedStat).bid_high);

		// Under Rejected, the hooks' changes must not reach the native data, so bid stays 1.25 and
		// bid_high stays 1.3.
		sink.Code = Rejected;
		void* rejected = Host.Put(tick);
		void* rejectedStat = Host.Put(stat);
		Assert.Equal((uint)Rejected, Host.Hook(native, 2, 3, rejected));
		Assert.Equal((uint)Rejected, Host.Hook(native, 3, 3, rejectedStat));
		Assert.Equal(1.25, Host.Read<MTTick>(rejected).bid);
		Assert.Equal(1.3, Host.Read<MTTickStat>(rejectedStat).bid_high);
		// Keeps the sink reachable until the last hook has run through its native table.
		GC.KeepAlive(sink);
	}

	[Fact]
	public void BookMailAndNewsSinksDeliver()
	{
		BookTestSink books = new BookTestSink();
		// items has 32 slots with two filled and items_total set to 2; OnBook logs both filled
		// items.
		MTBook book = new MTBook { symbol = "EURUSD", datetime = 1700000000, items_total = 2, items = new MTBookItem[32] };
		book.items[0] = new MTBookItem { type = 1, price = 1.1, volume = 10 };
		book.items[1] = new MTBookItem { type = 2, price = 1.2, volume = 20 };
		Host.Fire(Registered(books), 0, Host.Put(book));
		Assert.Equal(new[] { "book EURUSD 1700000000 2 1 1.1 10 2 1.2 20" }, books.Log);

		ulong id = Host.NewId();
		void* record = Host.NewRecord<byte>(id);
		MailTestSink mails = new MailTestSink();
		void* mailSink = Registered(mails);
		NewsTestSink news = new NewsTestSink();
		void* newsSink = Registered(news);
		// The mail event with a null record must reach no override, so the log holds a single mail
		// line.
		Host.Fire(mailSink, 0, (void*)null);
		Host.Fire(mailSink, 0, record);
		Host.Fire(newsSink, 0, record);
		foreach (MTRetCode code in new[] { MTRetCode.MT_RET_OK, Rejected })
		{
			// Mail and news hooks answer the same code in each pass, so each log ends with two
			// hook lines.
			mails.Code = news.Code = code;
			Assert.Equal((uint)code, Host.Hook(mailSink, 1, record));
			// The news hook gets feeder 4 before the record.
			Assert.Equal((uint)code, Host.Hook(newsSink, 1, 4, record));
		}
		Assert.Equal(new[] { $"mail {id}", $"hook mail {id}", $"hook mail {id}" }, mails.Log);
		Assert.Equal(new[] { $"news {id}", $"hook news 4 {id}", $"hook news 4 {id}" }, news.Log);
	}

	[Fact]
	public void OverridesThatThrowDoNotReachTheHost()
	{
		// Every override throws. No event is logged, and each hook answers 0 rather than Rejected,
		// also for a login with a null ip, so neither the exception nor the Code set here reaches
		// the host.
		UserTestSink users = new UserTestSink { Throw = true, Code = Rejected };
		void* native = Registered(users);
		void* user = Host.NewRecord<byte>(Host.NewId());
		Host.Fire(native, 0, user);
		Host.Fire(native, 5, "127.0.0.1", user, 0);
		Assert.Equal(0u, Host.Hook(native, 9, user));
		Assert.Equal(0u, Host.Hook(native, 12, "127.0.0.1", user, 0));
		Assert.Equal(0u, Host.Hook(native, 12, null, user, 0));
		Assert.Empty(users.Log);

		TickTestSink ticks = new TickTestSink { Throw = true, Code = Rejected };
		void* tick = Host.Put(new MTTick { symbol = "EURUSD", bid = 1.25 });
		// HookTick sets the bid to 2.5 before throwing, yet the native tick keeps 1.25, so a hook
		// that throws has its change discarded.
		Assert.Equal(0u, Host.Hook(Registered(ticks), 2, 0, tick));
		Assert.Equal(1.25, Host.Read<MTTick>(tick).bid);
		GC.KeepAlive(ticks);
	}
}
