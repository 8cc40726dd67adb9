/*
 * Stores the native request-array pointer given at construction and returns it as-is from
 * GetNative. Dispose(true) runs Release and then suppresses finalization, and Dispose(false) has
 * no effect here.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI
{
	public partial class RequestArrayBase : IDisposable
	{
		protected unsafe IMTRequestArray* m_this;

		public unsafe RequestArrayBase(IMTRequestArray* ptr)
		{
			m_this = ptr;
		}

		public unsafe IMTRequestArray* GetNative()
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
