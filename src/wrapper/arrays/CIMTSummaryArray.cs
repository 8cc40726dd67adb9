/*
 * Wraps a native summary array in typed methods. Each calls the same-named SummaryArrayBase member
 * and returns its result untouched, so index limits, empty-array behavior and return codes come
 * from the base. The constructor stores the native pointer there.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace QuasaVo.MT5CommonAPI
{
	public partial class CIMTSummaryArray : SummaryArrayBase
	{
		public unsafe CIMTSummaryArray(IMTSummaryArray* ptr)
			: base(ptr)
		{
		}

		public MTRetCode Assign(CIMTSummaryArray source)
		{
			return base.Assign(source);
		}

		public MTRetCode Clear()
		{
			return base.Clear();
		}

		public MTRetCode Add(CIMTSummaryArray source)
		{
			return base.Add(source);
		}

		public MTRetCode Add(CIMTSummary node)
		{
			return base.Add(node);
		}

		public MTRetCode AddCopy(CIMTSummaryArray source)
		{
			return base.AddCopy(source);
		}

		public MTRetCode AddCopy(CIMTSummary node)
		{
			return base.AddCopy(node);
		}

		public MTRetCode Delete(uint pos)
		{
			return base.Delete(pos);
		}

		public CIMTSummary Detach(uint pos)
		{
			return base.Detach(pos);
		}

		public MTRetCode Update(uint pos, CIMTSummary node)
		{
			return base.Update(pos, node);
		}

		public MTRetCode UpdateCopy(uint pos, CIMTSummary node)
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

		public CIMTSummary Next(uint index)
		{
			return base.Next(index);
		}

		public CIMTSummary[] ToArray()
		{
			return base.ToArray();
		}

		/// <summary>
		/// The finally block makes sure base.Dispose(true), and through it Release, runs when
		/// disposing. The return keeps base.Dispose(false) from running as well, so only one call
		/// reaches the base.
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
