/*
 * Turns native symbol-configuration notifications into overridable managed callbacks. Native add,
 * update and delete calls arrive in the overrides here. Each one skips a null pointer, wraps it in
 * a new CIMTConSymbol and calls OnSymbolAdd, OnSymbolUpdate or OnSymbolDelete. Sync goes to
 * OnSymbolSync. Exceptions from handlers are written to debug output and swallowed. RegisterSink
 * must run first to create the native sink.
 */
using System;
using System.Diagnostics;
namespace QuasaVo.MT5CommonAPI {
public unsafe class CIMTConSymbolSink : SymbolSinkBase {
	public CIMTConSymbolSink(){
	}
	public MTRetCode RegisterSink(){
		return RegisterNative();
	}
	public IMTConSymbolSink *GetNative(){
		// Returns null until RegisterSink has filled the sink field, and again after Release
		// clears it.
		return (IMTConSymbolSink *)m_sink;
	}
	public virtual void OnSymbolAdd(
		CIMTConSymbol	config         /* Конфигурация */
		)
	{
	}
	public virtual void OnSymbolUpdate(
		CIMTConSymbol	config         /* Конфигурация */
		)
	{
	}
	public virtual void OnSymbolDelete(
		CIMTConSymbol	config         /* Конфигурация */
		)
	{
	}
	public virtual void OnSymbolSync() {
	}
	protected override void AddNative(
		IMTConSymbol	*config         /* Конфигурация */
		)
	{
		// A null notification is dropped without calling the handler.
		if(config != null){
			try{
				CIMTConSymbol config_i = new CIMTConSymbol(config);
				OnSymbolAdd(config_i);
			}
			catch(Exception e){
				// The exception is logged only; the notification is treated as handled.
				Debug.WriteLine(e.ToString());
			}
		}
	}
	protected override void UpdateNative(
		IMTConSymbol	*config         /* Конфигурация */
		)
	{
		if(config != null){
			try{
				CIMTConSymbol config_i = new CIMTConSymbol(config);
				OnSymbolUpdate(config_i);
			}
			catch(Exception e){
				Debug.WriteLine(e.ToString());
			}
		}
	}
	protected override void DeleteNative(
		IMTConSymbol	*config         /* Конфигурация */
		)
	{
		if(config != null){
			try{
				CIMTConSymbol config_i = new CIMTConSymbol(config);
				OnSymbolDelete(config_i);
			}
			catch(Exception e){
				Debug.WriteLine(e.ToString());
			}
		}
	}
	protected override void SyncNative()
	{
		// Sync has no record argument, so only the exception guard applies.
		try{
			OnSymbolSync();
		}
		catch(Exception e){
			Debug.WriteLine(e.ToString());
		}
	}
}
}
