// The library at work, with the stand-in host of stubs/ playing the MT5 server's part.
using System;
using System.Linq;
using MT5Host;
using QuasaVo.MT5CommonAPI;

unsafe
{
	// A symbol sink: the host adds two symbols, then updates them.
	SymbolPrinter symbols = new SymbolPrinter();
	symbols.RegisterSink();
	foreach (int entry in new[] { 0, 1 })
	{
		foreach (ulong id in new ulong[] { 1, 2 })
		{
			Host.Fire(symbols.GetNative(), entry, Host.NewRecord<IMTConSymbol>(id));
		}
	}
	symbols.Dispose();

	// A user array that the host hands over, filled with two users.
	using (CIMTUserArray users = new CIMTUserArray(Host.NewArray<IMTUserArray>(100)))
	{
		users.Add(new CIMTUser(Host.NewRecord<IMTUser>(101)));
		users.Add(new CIMTUser(Host.NewRecord<IMTUser>(102)));
		Console.WriteLine($"users: {users.Total()}, ids {string.Join(", ", users.ToArray().Select(user => Host.Id(user.GetNative())))}");
	}

	Console.WriteLine(FormattableString.Invariant($"SMTMath.PriceNormalize(1.005, 2) = {SMTMath.PriceNormalize(1.005, 2)}"));
	Console.WriteLine($"SMTMath.VolumeToInt(1.5) = {SMTMath.VolumeToInt(1.5)}");
}

unsafe class SymbolPrinter : CIMTConSymbolSink
{
	public override void OnSymbolAdd(CIMTConSymbol config)
	{
		Console.WriteLine($"symbol {Host.Id(config.GetNative())} added");
	}

	public override void OnSymbolUpdate(CIMTConSymbol config)
	{
		Console.WriteLine($"symbol {Host.Id(config.GetNative())} updated");
	}
}
