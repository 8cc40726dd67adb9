/*
 * Stores the native user-array pointer passed in and returns it untouched from GetNative.
 * Dispose(true) triggers Release and suppresses finalization, and Dispose(false) is a no-op.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI
{
	public partial class UserArrayBase : IDisposable
	{
		protected unsafe IMTUserArray* m_this;

		public unsafe UserArrayBase(IMTUserArray* ptr)
		{
			m_this = ptr;
		}

		public unsafe IMTUserArray* GetNative()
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
