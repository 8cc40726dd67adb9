using System;
using System.Runtime.InteropServices;

namespace QuasaVo.MT5CommonAPI
{
	// The module-level functions of the library: heap, time, decimal rounding, native sinks, host releases.
	public static unsafe class Module1
	{
		public static void delete(void* ptr, uint size)
		{
			NativeMemory.Free(ptr);
		}

		public static long _time64(long* time)
		{
			long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			if (time != null)
			{
				*time = now;
			}
			return now;
		}

		public static double DecPow(int digits)
		{
			return Math.Pow(10.0, digits);
		}

		public static double Normalize(double value, uint digits)
		{
			double scale = DecPow((int)digits);
			return Round(value * scale) / scale;
		}

		public static ulong ToInt(double value, uint digits)
		{
			return (ulong)(long)Round(value * DecPow((int)digits));
		}

		// Half away from zero, with the margin that SMTMath.VolumeExtToInt uses.
		private static double Round(double value)
		{
			return value >= 0.0 ? Math.Floor(value + 0.5000001) : Math.Ceiling(value - 0.5000001);
		}

		// Builds a native sink: [table pointer][callback pointers ...], the table pointer pointing at the callbacks.
		public static MTRetCode NewSink<T>(ref T* sink, params Delegate[] callbacks) where T : unmanaged
		{
			void** block = (void**)NativeMemory.Alloc((nuint)(callbacks.Length + 1), (nuint)sizeof(void*));
			block[0] = block + 1;
			for (int i = 0; i < callbacks.Length; i++)
			{
				block[i + 1] = (void*)Marshal.GetFunctionPointerForDelegate(callbacks[i]);
			}
			sink = (T*)block;
			return MTRetCode.MT_RET_OK;
		}

		// Calls Release(self), the first entry of a host record's or array's table, once, and forgets the pointer.
		public static void Release<T>(ref T* ptr) where T : unmanaged
		{
			if (ptr != null)
			{
				(*(delegate* unmanaged<void*, void>**)ptr)[0](ptr);
				ptr = null;
			}
		}
	}
}
