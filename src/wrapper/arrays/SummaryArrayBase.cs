/*
 * Keeps the native summary-array pointer from the constructor and returns it unchanged through
 * GetNative. Dispose(true) calls Release and suppresses finalization, while Dispose(false) does
 * nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI
{
	public partial class SummaryArrayBase : IDisposable
	{
		protected unsafe IMTSummaryArray* m_this;

		public unsafe SummaryArrayBase(IMTSummaryArray* ptr)
		{
			m_this = ptr;
		}

		public unsafe IMTSummaryArray* GetNative()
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
