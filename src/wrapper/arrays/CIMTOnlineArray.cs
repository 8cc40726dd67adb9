/*
 * Exposes a native online-record array through typed methods, and each one forwards its arguments
 * unchanged to the matching OnlineArrayBase member. Argument handling and return codes therefore
 * all come from the base. The constructor hands the native pointer to the base.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace QuasaVo.MT5CommonAPI
{
	public partial class CIMTOnlineArray : OnlineArrayBase
	{
		public unsafe CIMTOnlineArray(IMTOnlineArray* ptr)
			: base(ptr)
		{
		}

		public MTRetCode Assign(CIMTOnlineArray source)
		{
			return base.Assign(source);
		}

		public MTRetCode Clear()
		{
			return base.Clear();
		}

		public MTRetCode Add(CIMTOnlineArray source)
		{
			return base.Add(source);
		}

		public MTRetCode Add(CIMTOnline node)
		{
			return base.Add(node);
		}

		public MTRetCode AddCopy(CIMTOnlineArray source)
		{
			return base.AddCopy(source);
		}

		public MTRetCode AddCopy(CIMTOnline node)
		{
			return base.AddCopy(node);
		}

		public MTRetCode Delete(uint pos)
		{
			return base.Delete(pos);
		}

		public CIMTOnline Detach(uint pos)
		{
			return base.Detach(pos);
		}

		public MTRetCode Update(uint pos, CIMTOnline node)
		{
			return base.Update(pos, node);
		}

		public MTRetCode UpdateCopy(uint pos, CIMTOnline node)
		{
			return base.UpdateCopy(pos, node);
		}

		public MTRetCode Shift(uint pos, int shift)
		{
			return base.Shift(pos, shift);
		}

		public uint Total()
		{
			return base.Total();
		}

		public CIMTOnline Next(uint index)
		{
			return base.Next(index);
		}

		public CIMTOnline[] ToArray()
		{
			return base.ToArray();
		}

		/// <summary>
		/// When disposing, the base call sits in a finally block, so it runs even if the try block
		/// throws. The return then skips the second base call, so the base sees one Dispose per
		/// call. The base's Dispose(true) calls Release.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
	}
}
