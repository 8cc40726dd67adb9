/*
 * Binds the five shared user-sink callbacks (add, update, delete, clean, sync) to virtual methods,
 * so each delegate calls the most-derived override. RegisterNative builds a single collection with
 * these five first, followed by any extra delegates in the order given. It then passes that
 * collection, with m_sink by reference, to Module1.NewSink.
 */
namespace QuasaVo.MT5CommonAPI
{
	public class UserSinkBase : NativeUserSinkBase
	{
		private unsafe delegate void AddDelegate(IMTUser* record);

		private unsafe delegate void UpdateDelegate(IMTUser* record);

		private unsafe delegate void DeleteDelegate(IMTUser* record);

		private delegate void CleanDelegate(ulong id);

		private delegate void SyncDelegate();

		private AddDelegate m_add;

		private UpdateDelegate m_update;

		private DeleteDelegate m_delete;

		private CleanDelegate m_clean;

		private SyncDelegate m_sync;

		public unsafe UserSinkBase()
		{
			m_add = AddNative;
			m_update = UpdateNative;
			m_delete = DeleteNative;
			m_clean = CleanNative;
			m_sync = SyncNative;
		}

		/// <summary>
		/// With no extra arguments the collection holds only the five base delegates. CIMTUserSink
		/// passes nine more, making fourteen.
		/// </summary>
		protected unsafe MTRetCode RegisterNative(params System.Delegate[] extra)
		{
			return Module1.NewSink(ref m_sink, [m_add, m_update, m_delete, m_clean, m_sync, .. extra]);
		}

		protected virtual unsafe void AddNative(IMTUser* record)
		{
		}

		protected virtual unsafe void UpdateNative(IMTUser* record)
		{
		}

		protected virtual unsafe void DeleteNative(IMTUser* record)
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
