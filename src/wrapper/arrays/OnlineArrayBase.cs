/*
 * Holds the native online-array pointer passed to the constructor and returns it unchanged from
 * GetNative, with no null check. Dispose(true) calls Release and suppresses finalization, while
 * Dispose(false) does nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI
{
	public partial class OnlineArrayBase : IDisposable
	{
		protected unsafe IMTOnlineArray* m_this;

		public unsafe OnlineArrayBase(IMTOnlineArray* ptr)
		{
			m_this = ptr;
		}

		public unsafe IMTOnlineArray* GetNative()
		{
			return m_this;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Release();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
