/*
 * Owns the native user-sink pointer that UserSinkBase fills at registration. Release hands it to
 * Module1.delete and nulls it, so later calls do nothing. Dispose(false) leaves it in place.
 */
using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI
{
	public partial class NativeUserSinkBase : IDisposable
	{
		protected unsafe CNativeUserSink* m_sink;

		public unsafe NativeUserSinkBase()
		{
			m_sink = null;
		}

		public virtual unsafe void Release()
		{
			if (m_sink != null)
			{
				Module1.delete(m_sink, 60u);
				m_sink = null;
			}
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
