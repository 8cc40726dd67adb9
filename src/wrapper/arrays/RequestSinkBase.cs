/*
 * Binds five request-sink callbacks (add, update, delete, clean, sync) to virtual methods and
 * hands them to Module1.NewSink, which receives m_sink by reference. Each delegate is created from
 * a virtual method, so it calls the most-derived override. Subclasses such as CIMTRequestSink
 * therefore only override the Native methods. The empty defaults ignore every event.
 */
namespace QuasaVo.MT5CommonAPI
{
	public class RequestSinkBase : NativeRequestSinkBase
	{
		private unsafe delegate void AddDelegate(IMTRequest* record);

		private unsafe delegate void UpdateDelegate(IMTRequest* record);

		private unsafe delegate void DeleteDelegate(IMTRequest* record);

		private delegate void CleanDelegate(ulong id);

		private delegate void SyncDelegate();

		/// <summary>
		/// These fields keep the delegates reachable for as long as the sink object lives.
		/// </summary>
		private AddDelegate m_add;

		private UpdateDelegate m_update;

		private DeleteDelegate m_delete;

		private CleanDelegate m_clean;

		private SyncDelegate m_sync;

		public unsafe RequestSinkBase()
		{
			m_add = AddNative;
			m_update = UpdateNative;
			m_delete = DeleteNative;
			m_clean = CleanNative;
			m_sync = SyncNative;
		}

		protected unsafe MTRetCode RegisterNative()
		{
			return Module1.NewSink(ref m_sink, m_add, m_update, m_delete, m_clean, m_sync);
		}

		protected virtual unsafe void AddNative(IMTRequest* record)
		{
		}

		protected virtual unsafe void UpdateNative(IMTRequest* record)
		{
		}

		protected virtual unsafe void DeleteNative(IMTRequest* record)
		{
		}

		protected virtual void CleanNative(ulong id)
		{
		}

		protected virtual void SyncNative()
		{
		}
	}
}
