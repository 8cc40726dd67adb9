/*
 * Test sinks derive from the library's sink classes and turn each event that reaches an override
 * into a line in Log. A line holds the event name, then the id of each host record as read by
 * Seen.Of, or the login. The tests register them through RegisterSink, drive them with Host.Fire
 * and Host.Hook, and compare Log with the lines expected. The user, tick, mail and news sinks also
 * carry a Code for their hooks to answer, and the user and tick sinks a Throw switch that makes
 * overrides throw.
 */
using System;
using System.Collections.Generic;
using MT5Host;
using QuasaVo.MT5CommonAPI;

namespace QuasaVo.MT5CommonAPI.Tests;

// A sink that the tests register and drive as the host does.
public interface ITestSink : IDisposable
{
	/// <summary>
	/// Comes from the library's sink base class; SinkTests requires it to answer MT_RET_OK before
	/// firing anything.
	/// </summary>
	MTRetCode RegisterSink();

	/// <summary>
	/// The sink's native table pointer, which is zero before registration and again after Dispose.
	/// </summary>
	IntPtr Native { get; }

	// What reached the overrides: the event, and the id of the host record it came with.
	List<string> Log { get; }
}

/// <summary>
/// Builds the log lines as name, a space, then the host id.
/// </summary>
public static unsafe class Seen
{
	/// <summary>
	/// Reads the id from the second word of a record made by Host, so the record must not be null.
	/// An empty name gives a leading space, as in " 42", which is how the deal and update-hook
	/// lines append further records.
	/// </summary>
	public static string Of(string name, void* record)
	{
		return name + " " + Host.Id(record);
	}
}

/// <summary>
/// Logs add, update and delete with the symbol record's id, and sync as a bare word;
/// ConfigSinksDeliverTheirEvents expects all four in firing order.
/// </summary>
public unsafe class ConSymbolTestSink : CIMTConSymbolSink, ITestSink
{
	/// <summary>
	/// One list per sink, filled in the order the overrides run; the hook tests clear it between
	/// passes.
	/// </summary>
	public List<string> Log { get; } = new List<string>();

	/// <summary>
	/// Zero until RegisterSink has built the native table, and zero again once Dispose has freed
	/// it.
	/// </summary>
	public IntPtr Native => (IntPtr)GetNative();

	public override void OnSymbolAdd(CIMTConSymbol record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnSymbolUpdate(CIMTConSymbol record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnSymbolDelete(CIMTConSymbol record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnSymbolSync() { Log.Add("sync"); }
}

/// <summary>
/// The same four events for group configs, each add, update and delete carrying its record's id.
/// </summary>
public unsafe class ConGroupTestSink : CIMTConGroupSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnGroupAdd(CIMTConGroup record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnGroupUpdate(CIMTConGroup record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnGroupDelete(CIMTConGroup record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnGroupSync() { Log.Add("sync"); }
}

/// <summary>
/// The same four events for gateway configs.
/// </summary>
public unsafe class ConGatewayTestSink : CIMTConGatewaySink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnGatewayAdd(CIMTConGateway record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnGatewayUpdate(CIMTConGateway record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnGatewayDelete(CIMTConGateway record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnGatewaySync() { Log.Add("sync"); }
}

/// <summary>
/// The common config overrides only update and sync, so CheckEvents is told to expect just those
/// two.
/// </summary>
public unsafe class ConCommonTestSink : CIMTConCommonSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnCommonUpdate(CIMTConCommon record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnCommonSync() { Log.Add("sync"); }
}

/// <summary>
/// The same four events for email configs.
/// </summary>
public unsafe class ConEmailTestSink : CIMTConEmailSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnEmailAdd(CIMTConEmail record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnEmailUpdate(CIMTConEmail record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnEmailDelete(CIMTConEmail record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnEmailSync() { Log.Add("sync"); }
}

/// <summary>
/// The same four events for feeder configs.
/// </summary>
public unsafe class ConFeederTestSink : CIMTConFeederSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnFeederAdd(CIMTConFeeder record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnFeederUpdate(CIMTConFeeder record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnFeederDelete(CIMTConFeeder record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnFeederSync() { Log.Add("sync"); }
}

/// <summary>
/// The same four events for firewall configs.
/// </summary>
public unsafe class ConFirewallTestSink : CIMTConFirewallSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnFirewallAdd(CIMTConFirewall record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnFirewallUpdate(CIMTConFirewall record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnFirewallDelete(CIMTConFirewall record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnFirewallSync() { Log.Add("sync"); }
}

/// <summary>
/// History-sync configs; also one of the sinks whose event records must stay unreleased after the
/// wrappers are collected.
/// </summary>
public unsafe class ConHistorySyncTestSink : CIMTConHistorySyncSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnHistorySyncAdd(CIMTConHistorySync record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnHistorySyncUpdate(CIMTConHistorySync record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnHistorySyncDelete(CIMTConHistorySync record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnHistorySyncSync() { Log.Add("sync"); }
}

/// <summary>
/// Holiday configs; also used to check that collecting event wrappers releases no host record.
/// </summary>
public unsafe class ConHolidayTestSink : CIMTConHolidaySink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnHolidayAdd(CIMTConHoliday record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnHolidayUpdate(CIMTConHoliday record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnHolidayDelete(CIMTConHoliday record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnHolidaySync() { Log.Add("sync"); }
}

/// <summary>
/// Manager configs; also used in the collection check.
/// </summary>
public unsafe class ConManagerTestSink : CIMTConManagerSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnManagerAdd(CIMTConManager record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnManagerUpdate(CIMTConManager record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnManagerDelete(CIMTConManager record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnManagerSync() { Log.Add("sync"); }
}

/// <summary>
/// Messenger configs; also used in the collection check.
/// </summary>
public unsafe class ConMessengerTestSink : CIMTConMessengerSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnMessengerAdd(CIMTConMessenger record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnMessengerUpdate(CIMTConMessenger record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnMessengerDelete(CIMTConMessenger record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnMessengerSync() { Log.Add("sync"); }
}

/// <summary>
/// The same four events for route configs.
/// </summary>
public unsafe class ConRouteTestSink : CIMTConRouteSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnRouteAdd(CIMTConRoute record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnRouteUpdate(CIMTConRoute record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnRouteDelete(CIMTConRoute record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnRouteSync() { Log.Add("sync"); }
}

/// <summary>
/// The same four events for plugin configs.
/// </summary>
public unsafe class ConPluginTestSink : CIMTConPluginSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnPluginAdd(CIMTConPlugin record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnPluginUpdate(CIMTConPlugin record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnPluginDelete(CIMTConPlugin record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnPluginSync() { Log.Add("sync"); }
}

/// <summary>
/// The same four events for report configs.
/// </summary>
public unsafe class ConReportTestSink : CIMTConReportSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnReportAdd(CIMTConReport record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnReportUpdate(CIMTConReport record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnReportDelete(CIMTConReport record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnReportSync() { Log.Add("sync"); }
}

/// <summary>
/// Server configs, whose overrides carry the ConServer names; the same four events.
/// </summary>
public unsafe class ConServerTestSink : CIMTConServerSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnConServerAdd(CIMTConServer record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnConServerUpdate(CIMTConServer record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnConServerDelete(CIMTConServer record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnConServerSync() { Log.Add("sync"); }
}

/// <summary>
/// The order sink adds Clean, which comes with a login instead of a record;
/// TradeSinksDeliverTheirEvents expects all five events.
/// </summary>
public unsafe class OrderTestSink : CIMTOrderSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnOrderAdd(CIMTOrder record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnOrderUpdate(CIMTOrder record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnOrderDelete(CIMTOrder record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	/// <summary>
	/// CheckEvents passes a fresh id as the login, so this logs "clean &lt;id&gt;" in the same form
	/// that Seen.Of gives.
	/// </summary>
	public override void OnOrderClean(ulong login) { Log.Add("clean " + login); }
	public override void OnOrderSync() { Log.Add("sync"); }
}

/// <summary>
/// The history sink receives order records for add, update and delete, and a login for clean.
/// </summary>
public unsafe class HistoryTestSink : CIMTHistorySink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnHistoryAdd(CIMTOrder record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnHistoryUpdate(CIMTOrder record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnHistoryDelete(CIMTOrder record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnHistoryClean(ulong login) { Log.Add("clean " + login); }
	public override void OnHistorySync() { Log.Add("sync"); }
}

/// <summary>
/// Positions, with the same five events as orders.
/// </summary>
public unsafe class PositionTestSink : CIMTPositionSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnPositionAdd(CIMTPosition record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnPositionUpdate(CIMTPosition record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnPositionDelete(CIMTPosition record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnPositionClean(ulong login) { Log.Add("clean " + login); }
	public override void OnPositionSync() { Log.Add("sync"); }
}

/// <summary>
/// Daily records, with the same five events.
/// </summary>
public unsafe class DailyTestSink : CIMTDailySink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnDailyAdd(CIMTDaily record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnDailyUpdate(CIMTDaily record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnDailyDelete(CIMTDaily record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnDailyClean(ulong login) { Log.Add("clean " + login); }
	public override void OnDailySync() { Log.Add("sync"); }
}

/// <summary>
/// Deals, with the five events plus Perform, which brings a deal, an account and a position
/// together.
/// </summary>
public unsafe class DealTestSink : CIMTDealSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnDealAdd(CIMTDeal record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnDealUpdate(CIMTDeal record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnDealDelete(CIMTDeal record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnDealClean(ulong login) { Log.Add("clean " + login); }
	public override void OnDealSync() { Log.Add("sync"); }

	public override void OnDealPerform(CIMTDeal deal, CIMTAccount account, CIMTPosition position)
	{
		// Joins three ids with spaces, e.g. "perform 7 8 9"; Seen.Of on a null position would read
		// through null, and the test expects the call with a null position to log nothing.
		Log.Add(Seen.Of("perform", deal.GetNative()) + Seen.Of("", account.GetNative()) + Seen.Of("", position.GetNative()));
	}
}

/// <summary>
/// Exposure overrides only update, the one event the trade test expects from it.
/// </summary>
public unsafe class ExposureTestSink : CIMTExposureSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnExposureUpdate(CIMTExposure record) { Log.Add(Seen.Of("update", record.GetNative())); }
}

/// <summary>
/// Summary overrides only update as well.
/// </summary>
public unsafe class SummaryTestSink : CIMTSummarySink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnSummaryUpdate(CIMTSummary record) { Log.Add(Seen.Of("update", record.GetNative())); }
}

/// <summary>
/// Requests have add, update, delete and sync but no clean.
/// </summary>
public unsafe class RequestTestSink : CIMTRequestSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnRequestAdd(CIMTRequest record) { Log.Add(Seen.Of("add", record.GetNative())); }
	public override void OnRequestUpdate(CIMTRequest record) { Log.Add(Seen.Of("update", record.GetNative())); }
	public override void OnRequestDelete(CIMTRequest record) { Log.Add(Seen.Of("delete", record.GetNative())); }
	public override void OnRequestSync() { Log.Add("sync"); }
}

/// <summary>
/// The user sink covers the five plain events, login and logout with ip and connection type,
/// archive, restore and five hooks; every override goes through Note, so Throw turns each one into
/// an exception.
/// </summary>
public unsafe class UserTestSink : CIMTUserSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	// What each hook answers, and whether each override throws instead.
	public MTRetCode Code;

	public bool Throw;

	/// <summary>
	/// Throws before adding, so with Throw set Log stays empty.
	/// </summary>
	private void Note(string text)
	{
		if (Throw)
		{
			throw new InvalidOperationException(text);
		}
		Log.Add(text);
	}

	/// <summary>
	/// Note runs first, so an override that throws never returns Code.
	/// </summary>
	private MTRetCode Answer(string text)
	{
		Note(text);
		return Code;
	}

	public override void OnUserAdd(CIMTUser user) { Note(Seen.Of("add", user.GetNative())); }
	public override void OnUserUpdate(CIMTUser user) { Note(Seen.Of("update", user.GetNative())); }
	public override void OnUserDelete(CIMTUser user) { Note(Seen.Of("delete", user.GetNative())); }
	public override void OnUserClean(ulong login) { Note("clean " + login); }
	public override void OnUserSync() { Note("sync"); }
	public override void OnUserLogin(string ip, CIMTUser user, CIMTUser.EnUsersConnectionTypes type) { Note(Seen.Of("login " + ip, user.GetNative()) + " " + type); }
	public override void OnUserLogout(string ip, CIMTUser user, CIMTUser.EnUsersConnectionTypes type) { Note(Seen.Of("logout " + ip, user.GetNative()) + " " + type); }
	public override void OnUserArchive(CIMTUser user) { Note(Seen.Of("archive", user.GetNative())); }
	public override void OnUserRestore(CIMTUser user) { Note(Seen.Of("restore", user.GetNative())); }
	public override MTRetCode HookUserAdd(CIMTUser user) { return Answer(Seen.Of("hook add", user.GetNative())); }
	/// <summary>
	/// prev first, then user: "hook update &lt;prev id&gt; &lt;user id&gt;".
	/// </summary>
	public override MTRetCode HookUserUpdate(CIMTUser prev, CIMTUser user) { return Answer(Seen.Of("hook update", prev.GetNative()) + Seen.Of("", user.GetNative())); }
	public override MTRetCode HookUserDelete(CIMTUser user) { return Answer(Seen.Of("hook delete", user.GetNative())); }
	public override MTRetCode HookUserLogin(string ip, CIMTUser user, CIMTUser.EnUsersConnectionTypes type) { return Answer(Seen.Of("hook login " + ip, user.GetNative()) + " " + type); }
	public override MTRetCode HookUserArchive(CIMTUser user) { return Answer(Seen.Of("hook archive", user.GetNative())); }
}

/// <summary>
/// The tick sink logs ticks and stats with their fields; its hooks change the data they get by ref
/// and answer Code.
/// </summary>
public unsafe class TickTestSink : CIMTTickSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public MTRetCode Code;

	public bool Throw;

	/// <summary>
	/// Invariant formatting prints doubles with a dot, 1.1 rather than 1,1, whatever the current
	/// culture, so the expected strings hold everywhere.
	/// </summary>
	public override void OnTick(string symbol, MTTickShort tick) { Log.Add(FormattableString.Invariant($"tick {symbol} {tick.datetime} {tick.bid} {tick.ask} {tick.last} {tick.volume}")); }
	public override void OnTickStat(MTTickStat tstat) { Log.Add(FormattableString.Invariant($"stat {tstat.symbol} {tstat.bid_high}")); }
	/// <summary>
	/// The feeder overloads put the feeder number first, e.g. "feed 3 GBPUSD ...".
	/// </summary>
	public override void OnTick(int feeder, MTTick tick) { Log.Add(FormattableString.Invariant($"feed {feeder} {tick.symbol} {tick.datetime} {tick.bid} {tick.ask} {tick.last} {tick.volume}")); }
	public override void OnTickStat(int feeder, MTTickStat tstat) { Log.Add(FormattableString.Invariant($"statfeed {feeder} {tstat.symbol} {tstat.bid_high}")); }

	// Both hooks move the bid to 2.5 and answer Code.
	public override MTRetCode HookTick(int feeder, ref MTTick tick)
	{
		// The change is made before the answer, so the test can see whether the library copies it
		// back into the host's tick.
		tick.bid = 2.5;
		// Under Throw the bid is already 2.5 when the exception leaves; the test checks that the
		// native tick keeps its old bid.
		return Throw ? throw new InvalidOperationException() : Code;
	}

	public override MTRetCode HookTickStat(int feeder, ref MTTickStat tstat)
	{
		// This hook has no Throw branch, so it always answers Code after the change.
		tstat.bid_high = 2.5;
		return Code;
	}
}

/// <summary>
/// The book sink logs symbol, time and items_total, then type, price and volume of the first two
/// items.
/// </summary>
public unsafe class BookTestSink : CIMTBookSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public override void OnBook(MTBook book)
	{
		// Reads only items[0] and items[1], so the book must hold at least two items; the test
		// fills two of 32.
		Log.Add(FormattableString.Invariant($"book {book.symbol} {book.datetime} {book.items_total} {book.items[0].type} {book.items[0].price} {book.items[0].volume} {book.items[1].type} {book.items[1].price} {book.items[1].volume}"));
	}
}

/// <summary>
/// Mail: OnMail logs the record's id, and HookMail logs it and answers Code.
/// </summary>
public unsafe class MailTestSink : CIMTMailSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	/// <summary>
	/// The enum's zero value until a test sets it.
	/// </summary>
	public MTRetCode Code;

	public override void OnMail(CIMTMail mail) { Log.Add(Seen.Of("mail", mail.GetNative())); }
	public override MTRetCode HookMail(CIMTMail mail) { Log.Add(Seen.Of("hook mail", mail.GetNative())); return Code; }
}

/// <summary>
/// News: like mail, but the hook also receives a feeder number.
/// </summary>
public unsafe class NewsTestSink : CIMTNewsSink, ITestSink
{
	public List<string> Log { get; } = new List<string>();

	public IntPtr Native => (IntPtr)GetNative();

	public MTRetCode Code;

	public override void OnNews(CIMTNews news) { Log.Add(Seen.Of("news", news.GetNative())); }
	/// <summary>
	/// The feeder number goes between the name and the id, e.g. "hook news 4 42".
	/// </summary>
	public override MTRetCode HookNews(int feeder, CIMTNews news) { Log.Add(Seen.Of("hook news " + feeder, news.GetNative())); return Code; }
}
