// Stand-in for the MT5 platform's side of the native API (the host), which can't be had here.
// It makes host records and host arrays in native memory, laid out as the library expects
// (first word: the function table), and calls a library's native sink as the host fires events
// and hooks. Written from the library's calls only; it is not the MT5 server.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using QuasaVo.MT5CommonAPI;

namespace MT5Host
{
	public static unsafe class Host
	{
		// The code an array answers for a position or node it can't take.
		public const uint Error = 3;

		private static readonly ConcurrentDictionary<ulong, int> s_released = new ConcurrentDictionary<ulong, int>();

		private static readonly void** s_recordTable = NewRecordTable();

		private static readonly MTArrayTable* s_arrayTable = NewArrayTable();

		private static long s_lastId = 1000000;

		// A fresh id, for records and arrays that must not share one.
		public static ulong NewId()
		{
			return (ulong)System.Threading.Interlocked.Increment(ref s_lastId);
		}

		// A host record: [table][id]; its Release frees it and counts the release under its id.
		public static T* NewRecord<T>(ulong id) where T : unmanaged
		{
			void** block = (void**)NativeMemory.Alloc(2, (nuint)sizeof(void*));
			block[0] = s_recordTable;
			((ulong*)block)[1] = id;
			return (T*)block;
		}

		public static ulong Id(void* record)
		{
			return ((ulong*)record)[1];
		}

		// How many times the record or array of this id has been released.
		public static int Released(ulong id)
		{
			return s_released.TryGetValue(id, out int count) ? count : 0;
		}

		// A host array: [table][id][handle of its list of record pointers].
		public static T* NewArray<T>(ulong id) where T : unmanaged
		{
			void** block = (void**)NativeMemory.Alloc(3, (nuint)sizeof(void*));
			block[0] = s_arrayTable;
			((ulong*)block)[1] = id;
			block[2] = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(new List<IntPtr>()));
			return (T*)block;
		}

		private static void** NewRecordTable()
		{
			void** table = (void**)NativeMemory.Alloc(1, (nuint)sizeof(void*));
			table[0] = (delegate* unmanaged<void*, void>)&RecordRelease;
			return table;
		}

		private static MTArrayTable* NewArrayTable()
		{
			MTArrayTable* table = (MTArrayTable*)NativeMemory.Alloc((nuint)sizeof(MTArrayTable));
			table->Release = &ArrayRelease;
			table->Assign = &ArrayAssign;
			table->Clear = &ArrayClear;
			table->AddArray = &ArrayAddArray;
			table->Add = &ArrayAdd;
			table->AddCopyArray = &ArrayAddCopyArray;
			table->AddCopy = &ArrayAddCopy;
			table->Delete = &ArrayDelete;
			table->Detach = &ArrayDetach;
			table->Update = &ArrayUpdate;
			table->UpdateCopy = &ArrayUpdateCopy;
			table->Shift = &ArrayShift;
			table->Total = &ArrayTotal;
			table->Next = &ArrayNext;
			return table;
		}

		private static void Free(void* block)
		{
			s_released.AddOrUpdate(Id(block), 1, (id, count) => count + 1);
			NativeMemory.Free(block);
		}

		private static IntPtr Copy(IntPtr record)
		{
			return (IntPtr)NewRecord<byte>(Id((void*)record));
		}

		private static List<IntPtr> Items(void* array)
		{
			return (List<IntPtr>)GCHandle.FromIntPtr((IntPtr)((void**)array)[2]).Target;
		}

		private static void ReleaseAll(List<IntPtr> items)
		{
			foreach (IntPtr record in items)
			{
				Free((void*)record);
			}
			items.Clear();
		}

		[UnmanagedCallersOnly]
		private static void RecordRelease(void* self)
		{
			Free(self);
		}

		[UnmanagedCallersOnly]
		private static void ArrayRelease(void* self)
		{
			ReleaseAll(Items(self));
			GCHandle.FromIntPtr((IntPtr)((void**)self)[2]).Free();
			Free(self);
		}

		[UnmanagedCallersOnly]
		private static uint ArrayAssign(void* self, void* src)
		{
			List<IntPtr> items = Items(self);
			ReleaseAll(items);
			items.AddRange(Items(src).ConvertAll(Copy));
			return 0;
		}

		[UnmanagedCallersOnly]
		private static uint ArrayClear(void* self)
		{
			ReleaseAll(Items(self));
			return 0;
		}

		[UnmanagedCallersOnly]
		private static uint ArrayAddArray(void* self, void* src)
		{
			List<IntPtr> from = Items(src);
			Items(self).AddRange(from);
			from.Clear();
			return 0;
		}

		[UnmanagedCallersOnly]
		private static uint ArrayAdd(void* self, void* node)
		{
			if (node == null)
			{
				return Error;
			}
			Items(self).Add((IntPtr)node);
			return 0;
		}

		[UnmanagedCallersOnly]
		private static uint ArrayAddCopyArray(void* self, void* src)
		{
			Items(self).AddRange(Items(src).ConvertAll(Copy));
			return 0;
		}

		[UnmanagedCallersOnly]
		private static uint ArrayAddCopy(void* self, void* node)
		{
			if (node == null)
			{
				return Error;
			}
			Items(self).Add(Copy((IntPtr)node));
			return 0;
		}

		[UnmanagedCallersOnly]
		private static uint ArrayDelete(void* self, uint pos)
		{
			List<IntPtr> items = Items(self);
			if (pos >= items.Count)
			{
				return Error;
			}
			Free((void*)items[(int)pos]);
			items.RemoveAt((int)pos);
			return 0;
		}

		[UnmanagedCallersOnly]
		private static void* ArrayDetach(void* self, uint pos)
		{
			List<IntPtr> items = Items(self);
			if (pos >= items.Count)
			{
				return null;
			}
			IntPtr node = items[(int)pos];
			items.RemoveAt((int)pos);
			return (void*)node;
		}

		private static uint Replace(void* self, uint pos, void* node, bool copy)
		{
			List<IntPtr> items = Items(self);
			if (pos >= items.Count || node == null)
			{
				return Error;
			}
			Free((void*)items[(int)pos]);
			items[(int)pos] = copy ? Copy((IntPtr)node) : (IntPtr)node;
			return 0;
		}

		[UnmanagedCallersOnly]
		private static uint ArrayUpdate(void* self, uint pos, void* node)
		{
			return Replace(self, pos, node, false);
		}

		[UnmanagedCallersOnly]
		private static uint ArrayUpdateCopy(void* self, uint pos, void* node)
		{
			return Replace(self, pos, node, true);
		}

		// Moves the element at pos by shift places.
		[UnmanagedCallersOnly]
		private static uint ArrayShift(void* self, uint pos, int shift)
		{
			List<IntPtr> items = Items(self);
			long to = pos + (long)shift;
			if (pos >= items.Count || to < 0 || to >= items.Count)
			{
				return Error;
			}
			IntPtr node = items[(int)pos];
			items.RemoveAt((int)pos);
			items.Insert((int)to, node);
			return 0;
		}

		[UnmanagedCallersOnly]
		private static uint ArrayTotal(void* self)
		{
			return (uint)Items(self).Count;
		}

		[UnmanagedCallersOnly]
		private static void* ArrayNext(void* self, uint index)
		{
			List<IntPtr> items = Items(self);
			return index < items.Count ? (void*)items[(int)index] : null;
		}

		// Entry i of a native sink's table: [table pointer][callback pointers ...].
		private static void* Entry(void* sink, int i)
		{
			return (*(void***)sink)[i];
		}

		public static void Fire(void* sink, int i)
		{
			((delegate* unmanaged<void>)Entry(sink, i))();
		}

		public static void Fire(void* sink, int i, void* record)
		{
			((delegate* unmanaged<void*, void>)Entry(sink, i))(record);
		}

		public static void Fire(void* sink, int i, ulong login)
		{
			((delegate* unmanaged<ulong, void>)Entry(sink, i))(login);
		}

		public static void Fire(void* sink, int i, int feeder, void* data)
		{
			((delegate* unmanaged<int, void*, void>)Entry(sink, i))(feeder, data);
		}

		public static void Fire(void* sink, int i, string symbol, void* data)
		{
			fixed (char* text = symbol)
			{
				((delegate* unmanaged<char*, void*, void>)Entry(sink, i))(text, data);
			}
		}

		public static void Fire(void* sink, int i, string ip, void* record, uint type)
		{
			fixed (char* text = ip)
			{
				((delegate* unmanaged<char*, void*, uint, void>)Entry(sink, i))(text, record, type);
			}
		}

		public static void Fire(void* sink, int i, void* first, void* second, void* third)
		{
			((delegate* unmanaged<void*, void*, void*, void>)Entry(sink, i))(first, second, third);
		}

		public static uint Hook(void* sink, int i, void* record)
		{
			return ((delegate* unmanaged<void*, uint>)Entry(sink, i))(record);
		}

		public static uint Hook(void* sink, int i, void* prev, void* record)
		{
			return ((delegate* unmanaged<void*, void*, uint>)Entry(sink, i))(prev, record);
		}

		public static uint Hook(void* sink, int i, int feeder, void* data)
		{
			return ((delegate* unmanaged<int, void*, uint>)Entry(sink, i))(feeder, data);
		}

		public static uint Hook(void* sink, int i, string ip, void* record, uint type)
		{
			fixed (char* text = ip)
			{
				return ((delegate* unmanaged<char*, void*, uint, uint>)Entry(sink, i))(text, record, type);
			}
		}

		// A managed tick, tick-stat or book put into native memory for an event, and read back after a hook.
		public static void* Put<T>(T value) where T : struct
		{
			IntPtr block = Marshal.AllocHGlobal(Marshal.SizeOf<T>());
			Marshal.StructureToPtr(value, block, false);
			return (void*)block;
		}

		public static T Read<T>(void* block) where T : struct
		{
			return Marshal.PtrToStructure<T>((IntPtr)block);
		}
	}
}
