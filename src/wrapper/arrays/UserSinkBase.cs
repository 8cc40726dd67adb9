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

		protected virtual unsafe void AddNative(IMTUser* record)
		{
		}

		protected virtual unsafe void UpdateNative(IMTUser* record)
		{
		}

		protected virtual unsafe void DeleteNative(IMTUser* resord)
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
