/*
 * Turns native gateway-configuration notifications into overridable managed callbacks. The base
 * class routes native add, update and delete calls into the *Native overrides here. Each override
 * skips a null pointer, wraps the pointer in a new CIMTConGateway and passes it to the matching
 * OnGateway* method. Sync goes to OnGatewaySync. An exception thrown by a handler is written to
 * debug output and does not propagate back to the native caller. RegisterSink must run first so
 * the native sink exists.
 */
using System;
using System.Diagnostics;
namespace QuasaVo.MT5CommonAPI {
public unsafe class CIMTConGatewaySink : GatewaySinkBase {
	public CIMTConGatewaySink(){
	}
	public MTRetCode RegisterSink(){
		return RegisterNative();
	}
	/// <summary>
	/// The sink field stays null until RegisterSink succeeds, and again after Release, so this
	/// returns null then.
	/// </summary>
	public IMTConGatewaySink *GetNative(){
		return (IMTConGatewaySink *)m_sink;
	}
	public virtual void OnGatewayAdd(
		CIMTConGateway	config         /* Конфигурация */
		)
	{
	}
	public virtual void OnGatewayUpdate(
		CIMTConGateway	config         /* Конфигурация */
		)
	{
	}
	public virtual void OnGatewayDelete(
		CIMTConGateway	config         /* Конфигурация */
		)
	{
	}
	public virtual void OnGatewaySync() {
	}
	protected override void AddNative(
		IMTConGateway	*config         /* Конфигурация */
		)
	{
		// A null notification is dropped without calling the handler.
		if(config != null){
			try{
				// A fresh wrapper is built around the native pointer for each call.
				CIMTConGateway config_i = new CIMTConGateway(config);
				OnGatewayAdd(config_i);
			}
			catch(Exception e){
				// Debug.WriteLine is compiled only into DEBUG builds, so in release builds the
				// exception is dropped silently.
				Debug.WriteLine(e.ToString());
			}
		}
	}
	protected override void UpdateNative(
		IMTConGateway	*config         /* Конфигурация */
		)
	{
		if(config != null){
			try{
				CIMTConGateway config_i = new CIMTConGateway(config);
				OnGatewayUpdate(config_i);
			}
			catch(Exception e){
				Debug.WriteLine(e.ToString());
			}
		}
	}
	protected override void DeleteNative(
		IMTConGateway	*config         /* Конфигурация */
		)
	{
		if(config != null){
			try{
				CIMTConGateway config_i = new CIMTConGateway(config);
				OnGatewayDelete(config_i);
			}
			catch(Exception e){
				Debug.WriteLine(e.ToString());
			}
		}
	}
	protected override void SyncNative()
	{
		// There is no pointer to check here; the handler is called unconditionally, with the same
		// catch-all.
		try{
			OnGatewaySync();
		}
		catch(Exception e){
			Debug.WriteLine(e.ToString());
		}
	}
}
}
