/*
 * Wraps a native summary-record pointer that is stored as given and returned unchanged by
 * GetNative. Dispose(true) calls Release and suppresses finalization, and Dispose(false) does
 * nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace QuasaVo.MT5CommonAPI
{
	public partial class CIMTSummary : IDisposable
	{
		private unsafe IMTSummary* m_this;

		public unsafe CIMTSummary(IMTSummary* ptr)
		{
			m_this = ptr;
		}

		public unsafe IMTSummary* GetNative()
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
