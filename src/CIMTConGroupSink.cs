/*
 * Turns native group-configuration notifications into overridable managed callbacks. Native add,
 * update and delete calls reach the overrides here. Each one ignores a null pointer, wraps it in a
 * new CIMTConGroup and calls OnGroupAdd, OnGroupUpdate or OnGroupDelete. Sync goes to OnGroupSync.
 * Handler exceptions are caught and written to debug output. RegisterSink must be called to create
 * the native sink.
 */
using System;
using System.Diagnostics;
namespace QuasaVo.MT5CommonAPI {
public unsafe class CIMTConGroupSink : GroupSinkBase {
	public CIMTConGroupSink(){
	}
	public MTRetCode RegisterSink(){
		return RegisterNative();
	}
	/// <summary>
	/// The cast exposes the handle's sink field, which is null before registration and after
	/// Release.
	/// </summary>
	public IMTConGroupSink *GetNative(){
		return (IMTConGroupSink *)m_sink;
	}
	public virtual void OnGroupAdd(
		CIMTConGroup	config         /* Конфигурация */
		)
	{
	}
	public virtual void OnGroupUpdate(
		CIMTConGroup	config         /* Конфигурация */
		)
	{
	}
	public virtual void OnGroupDelete(
		CIMTConGroup	config         /* Конфигурация */
		)
	{
	}
	public virtual void OnGroupSync() {
	}
	protected override void AddNative(
		IMTConGroup	*config         /* Конфигурация */
		)
	{
		// A null notification is dropped without calling the handler.
		if(config != null){
			try{
				CIMTConGroup config_i = new CIMTConGroup(config);
				OnGroupAdd(config_i);
			}
			catch(Exception e){
				// The exception is swallowed here so it never reaches the native caller.
				Debug.WriteLine(e.ToString());
			}
		}
	}
	protected override void UpdateNative(
		IMTConGroup	*config         /* Конфигурация */
		)
	{
		if(config != null){
			try{
				CIMTConGroup config_i = new CIMTConGroup(config);
				OnGroupUpdate(config_i);
			}
			catch(Exception e){
				Debug.WriteLine(e.ToString());
			}
		}
	}
	protected override void DeleteNative(
		IMTConGroup	*config         /* Конфигурация */
		)
	{
		if(config != null){
			try{
				CIMTConGroup config_i = new CIMTConGroup(config);
				OnGroupDelete(config_i);
			}
			catch(Exception e){
				Debug.WriteLine(e.ToString());
			}
		}
	}
	protected override void SyncNative()
	{
		// The sync callback carries no record, so no null check is needed.
		try{
			OnGroupSync();
		}
		catch(Exception e){
			Debug.WriteLine(e.ToString());
		}
	}
}
}
