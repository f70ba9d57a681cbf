/*
 * Native-memory helpers that work on raw structure pointers. A memory stream is reached through
 * fixed offsets: a 32-bit length at byte 4, the current position at byte 8 and the buffer address
 * at byte 12. ResizeBuffer, ReadBytes and SeekPosition keep the position between 0 and the length.
 * A file stream keeps a Win32 handle at byte 4; OpenFile sets it, and the seek, size, flush and
 * close helpers use it. The other members move, copy or fill runs of 4-byte pointer slots, forward
 * string writes to length-aware writers, or return iterator tags unchanged.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe std.bidirectional_iterator_tag* PassBidirectionalIterator(std.bidirectional_iterator_tag* a, std.kv.kw* b)
    {
        return a;
    }

    internal static unsafe stdext.lc._List_position* GetListPosition(stdext.lc._List_position** _It)
    {
        // Forwards to the two-argument overload with a default tag; that overload reads the stored
        // pointer.
        return GetListPosition(_It, default(std._Unchanged_checked_iterator_base_type_tag));
    }

    internal static unsafe std.random_access_iterator_tag* PassRandomAccessIterator(std.random_access_iterator_tag* a, stdext.lc._List_position** b, stdext.lc._List_position** c)
    {
        return a;
    }

    internal static unsafe std._Undefined_move_tag CreateUndefinedMoveTag(stdext.lc._List_position** a)
    {
        return default(std._Undefined_move_tag);
    }

    internal static unsafe void AssignProtectAction(std.dy* a, ES.Protection.PROTECTACTION* _Ptr, ES.Protection.PROTECTACTION* _Val)
    {
        // The first parameter is not used; only the target and source pointers reach blp.
        blp(_Ptr, _Val);
    }

    internal static unsafe void DestroyProtectAction(std.dy* a, ES.Protection.PROTECTACTION* _Ptr)
    {
        // ReleaseProtectAction has an empty body, so this call has no effect on the object.
        ReleaseProtectAction(_Ptr);
    }

    internal static unsafe void AssignListPosition(std.mz* a, stdext.lc._List_position* _Ptr, stdext.lc._List_position* _Val)
    {
        blr(_Ptr, _Val);
    }

    internal static unsafe void DestroyListPosition(std.mz* a, stdext.lc._List_position* _Ptr)
    {
        ReleaseListPosition(_Ptr);
    }

    internal static unsafe ES.Protection.PROTECTACTION* MoveProtectAction(ES.Protection.PROTECTACTION* _First, ES.Protection.PROTECTACTION* _Last, ES.Protection.PROTECTACTION* _Dest, std.dy* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        return blv(_First, _Last, _Dest, _Al);
    }

    internal static unsafe ES.Protection.PROTECTACTION* GetProtectAction(ES.Protection.PROTECTACTION** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        // Reads the 32-bit value stored at the iterator's address and treats it as the element
        // pointer.
        return (ES.Protection.PROTECTACTION*)(*(int*)_It);
    }

    internal static unsafe ES.Protection.ProtectActionGroup** MoveProtectActionGroups(ES.Protection.ProtectActionGroup** _First, ES.Protection.ProtectActionGroup** _Last, ES.Protection.ProtectActionGroup** _Dest, std.lr* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        return blx(_First, _Last, _Dest, _Al);
    }

    internal static unsafe ES.Protection.ProtectActionGroup** GetProtectActionGroup(ES.Protection.ProtectActionGroup*** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return (ES.Protection.ProtectActionGroup**)(*(int*)_It);
    }

    internal static unsafe ES.Protection.ProtectActionGroup** MoveBackwardProtectActionGroups(ES.Protection.ProtectActionGroup** _First, ES.Protection.ProtectActionGroup** _Last, ES.Protection.ProtectActionGroup** _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        // The element count is the byte distance shifted right by 2, because each slot holds a
        // 4-byte pointer; a 12-byte range gives num 3.
        int num = (int)((int)_Last - (int)_First >> 2);
        // _Dest marks the end of the destination, so the block starts num*4 bytes before it; with
        // num 3 that is _Dest minus 12.
        ES.Protection.ProtectActionGroup** ptr = (ES.Protection.ProtectActionGroup**)((byte*)_Dest - num * 4);
        if (num > 0)
        {
            // memmove_s allows source and destination to overlap inside one array; an empty or
            // reversed range copies nothing.
            memmove_s(ptr, (uint)(num * 4), _First, (uint)(num * 4));
        }
        // Returns the start of the copied block, which is _Dest itself when nothing was copied.
        return ptr;
    }

    internal static unsafe stdext.lc._List_position* GetListPosition(stdext.lc._List_position** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return (stdext.lc._List_position*)(*(int*)_It);
    }

    internal static unsafe stdext.lc._List_position* MoveListPositions(stdext.lc._List_position* _First, stdext.lc._List_position* _Last, stdext.lc._List_position* _Dest, std.mz* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        return bly(_First, _Last, _Dest, _Al);
    }

    internal static unsafe void ReleaseProtectAction(ES.Protection.PROTECTACTION* _Ptr)
    {
    }

    internal static unsafe void ReleaseListPosition(stdext.lc._List_position* _Ptr)
    {
    }

    internal static unsafe std.random_access_iterator_tag* PassRandomAccessGroupIterator(std.random_access_iterator_tag* a, ES.Protection.ProtectActionGroup*** b)
    {
        return a;
    }

    internal static unsafe void FillProtectActionGroups(ES.Protection.ProtectActionGroup** _First, uint _Count, ES.Protection.ProtectActionGroup** _Val, std._Range_checked_iterator_tag __unnamed003)
    {
        // Writes the same pointer *_Val into _Count consecutive slots; a count of 0 writes
        // nothing.
        while (0u < _Count)
        {
            *_First = *_Val;
            _Count -= 1u;
            _First = (ES.Protection.ProtectActionGroup**)((byte*)(_First + 1));
        }
    }

    internal static unsafe ES.Protection.ProtectActionGroup** CopyProtectActionGroups(ES.Protection.ProtectActionGroup** _First, ES.Protection.ProtectActionGroup** _Last, ES.Protection.ProtectActionGroup** _Dest, std.lr* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        uint num = (uint)((int)_Last - (int)_First >> 2);
        if (num > 0u)
        {
            memmove_s(_Dest, num * 4u, _First, num * 4u);
        }
        // Returns one past the last slot written, e.g. _Dest+3 for three pointers, or _Dest when
        // the range is empty.
        return _Dest + num;
    }

    internal static unsafe uint GetLength(ES.MemoryStream* a)
    {
        return (uint)(*(int*)((byte*)a + 4));
    }

    internal static unsafe uint GetPosition(ES.MemoryStream* a)
    {
        return (uint)(*(int*)((byte*)a + 8));
    }

    internal static unsafe void* GetBuffer(ES.MemoryStream* a)
    {
        // The buffer address is held as a 32-bit value; 0 means there is no buffer.
        return (void*)(*(int*)((byte*)a + 12));
    }

    internal static unsafe ES.Stream* WriteString(ES.Stream* a, std.an* str)
    {
        // Returns the stream so that writes can be chained.
        WriteStringWithLength(a, str);
        return a;
    }

    internal static unsafe ES.Stream* WriteString(ES.Stream* a, std.cz* strw)
    {
        WriteStringWithLength(a, strw);
        return a;
    }

    internal static unsafe ES.Stream* WriteString(ES.Stream* a, sbyte* pstr)
    {
        WriteStringWithLength(a, pstr);
        return a;
    }

    internal static unsafe ES.Stream* WriteString(ES.Stream* a, char* pstrw)
    {
        WriteStringWithLength(a, pstrw);
        return a;
    }

    internal static unsafe ES.Stream* WriteRawString(ES.Stream* a, std.an* str)
    {
        bmo(a, str);
        return a;
    }

    internal static unsafe ES.Stream* WriteRawString(ES.Stream* a, std.cz* strw)
    {
        bmo(a, strw);
        return a;
    }

    internal static unsafe void WriteCompactSize(ES.Stream* a, uint size)
    {
        // A size under 255 fits in one byte, e.g. 200 is written as the single byte 200.
        if (size < 255u)
        {
            bmj(a, (byte)size);
            return;
        }
        // 255 works as an escape: sizes 255 to 65534 are written as byte 255 and then a 16-bit
        // value, e.g. 1000 becomes 255, 1000.
        if (size < 65535u)
        {
            bmj(a, (byte)255);
            bmj(a, (ushort)size);
            return;
        }
        // Larger sizes, e.g. 70000, take both escapes, byte 255 and then 16-bit 65535, followed by
        // the full 32-bit value.
        bmj(a, (byte)255);
        bmj(a, (ushort)65535);
        bmj(a, size);
    }

    internal static unsafe void WriteStringWithLength(ES.Stream* a, sbyte* pstr)
    {
        // strlen counts bytes up to the terminator, so the terminator itself is not included in
        // the length passed to bmn.
        bmn(a, pstr, strlen(pstr));
    }

    internal static unsafe void WriteStringWithLength(ES.Stream* a, std.an* str)
    {
        bmn(a, bph(str), bpi(str));
    }

    internal static unsafe void WriteStringWithLength(ES.Stream* a, char* pstrw)
    {
        bmn(a, pstrw, wcslen(pstrw));
    }

    internal static unsafe void WriteStringWithLength(ES.Stream* a, std.cz* strw)
    {
        bmn(a, bpl(strw), bpm(strw));
    }

    internal static unsafe uint ResizeBuffer(ES.MemoryStream* a, uint nSize)
    {
        // A position past the new end is pulled back to nSize, so later reads stay inside the
        // buffer.
        if (nSize < (uint)(*(int*)((byte*)a + 8)))
        {
            *(int*)((byte*)a + 8) = (int)nSize;
        }
        *(int*)((byte*)a + 4) = 0;
        // The length was zeroed just above, so a failed reallocation leaves the stream empty
        // instead of keeping the old size.
        if (nSize != 0u)
        {
            *(int*)((byte*)a + 12) = (int)realloc((void*)(*(int*)((byte*)a + 12)), nSize);
            // When realloc fails, the buffer field holds 0, the position is reset and 0 is
            // returned.
            if (*(int*)((byte*)a + 12) == 0)
            {
                *(int*)((byte*)a + 8) = 0;
                return 0u;
            }
        }
        else
        {
            // A size of zero frees the buffer and clears the address, which leaves an empty stream
            // with length 0.
            free((void*)(*(int*)((byte*)a + 12)));
            *(int*)((byte*)a + 12) = 0;
        }
        *(int*)((byte*)a + 4) = (int)nSize;
        return 1u;
    }

    internal static unsafe void ReleaseBuffer(ES.MemoryStream* a)
    {
        if (*(int*)((byte*)a + 12) != 0)
        {
            free((void*)(*(int*)((byte*)a + 12)));
            *(int*)((byte*)a + 12) = 0;
        }
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
    }

    internal static unsafe uint ReadBytes(ES.MemoryStream* a, void* lpBuf, uint nCount)
    {
        // Nothing is read when there is no buffer or when the position already equals the length.
        if (*(int*)((byte*)a + 12) == 0 || *(int*)((byte*)a + 8) == *(int*)((byte*)a + 4))
        {
            return 0u;
        }
        // Requests past the remaining bytes are cut down: with length 10 and position 6, asking
        // for 8 copies 4 bytes and leaves the position at 10.
        if (nCount > (uint)(*(int*)((byte*)a + 4) - *(int*)((byte*)a + 8)))
        {
            nCount = (uint)(*(int*)((byte*)a + 4) - *(int*)((byte*)a + 8));
        }
        if (nCount == 0u)
        {
            return 0u;
        }
        // Copies from the buffer address plus the position, then advances the position by the
        // count actually copied and returns that count.
        memcpy(lpBuf, (void*)(*(int*)((byte*)a + 12) + *(int*)((byte*)a + 8)), nCount);
        *(int*)((byte*)a + 8) = *(int*)((byte*)a + 8) + (int)nCount;
        return nCount;
    }

    internal static unsafe uint SeekPosition(ES.MemoryStream* a, int nOff, uint nFrom)
    {
        // Without a buffer the position is left alone and 0 is returned.
        if (*(int*)((byte*)a + 12) == 0)
        {
            return 0u;
        }
        switch (nFrom)
        {
            case 0u:
                *(int*)((byte*)a + 8) = nOff;
                break;

            case 1u:
                *(int*)((byte*)a + 8) = *(int*)((byte*)a + 8) + nOff;
                break;

            case 2u:
                // Origin 2 counts back from the end: length 10 and nOff 3 give position 7, and an
                // nOff above the length gives 0. Any origin other than 0, 1 or 2 leaves the
                // position unchanged.
                if (nOff > *(int*)((byte*)a + 4))
                {
                    *(int*)((byte*)a + 8) = 0;
                }
                else
                {
                    *(int*)((byte*)a + 8) = *(int*)((byte*)a + 4) - nOff;
                }
                break;
        }
        // The unsigned compare catches both overshoot and negative results: a position of -2 reads
        // as a huge value and is clamped to the length.
        if ((uint)(*(int*)((byte*)a + 8)) > (uint)(*(int*)((byte*)a + 4)))
        {
            *(int*)((byte*)a + 8) = *(int*)((byte*)a + 4);
        }
        return (uint)(*(int*)((byte*)a + 8));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OpenFile(ES.FileStream* a, sbyte* pFileName, [MarshalAs(UnmanagedType.U1)] bool bRead)
    {
        // Read mode opens an existing file with GENERIC_READ and shared reading. Write mode uses
        // GENERIC_WRITE with no sharing and CREATE_ALWAYS, which replaces any existing file.
        if (bRead)
        {
            *(int*)((byte*)a + 4) = (int)CreateFileA(pFileName, 2147483648u, 1u, null, 3u, 32u, null);
        }
        else
        {
            *(int*)((byte*)a + 4) = (int)CreateFileA(pFileName, 1073741824u, 0u, null, 2u, 32u, null);
        }
        // -1 is INVALID_HANDLE_VALUE, and it stays in the handle field after a failed open.
        if (*(int*)((byte*)a + 4) == -1)
        {
            return false;
        }
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OpenFile(ES.FileStream* a, char* pwFileName, [MarshalAs(UnmanagedType.U1)] bool bRead)
    {
        if (bRead)
        {
            *(int*)((byte*)a + 4) = (int)CreateFileW(pwFileName, 2147483648u, 1u, null, 3u, 32u, null);
        }
        else
        {
            *(int*)((byte*)a + 4) = (int)CreateFileW(pwFileName, 1073741824u, 0u, null, 2u, 32u, null);
        }
        if (*(int*)((byte*)a + 4) == -1)
        {
            return false;
        }
        return true;
    }

    internal static unsafe void CloseFile(ES.FileStream* a)
    {
        // Both 0 and -1 mean no open handle; after closing, the field is set to 0 so a second call
        // does nothing.
        if (*(int*)((byte*)a + 4) != 0 && *(int*)((byte*)a + 4) != -1)
        {
            CloseHandle((void*)(*(int*)((byte*)a + 4)));
            *(int*)((byte*)a + 4) = 0;
        }
    }

    internal static unsafe uint SeekFile(ES.FileStream* a, int nOff, uint nFrom)
    {
        // nFrom goes straight to SetFilePointer as its move method. Because the high-word argument
        // is null, only 32-bit offsets are used and the low 32 bits of the new position are
        // returned.
        return SetFilePointer((void*)(*(int*)((byte*)a + 4)), nOff, null, nFrom);
    }

    internal static unsafe uint GetFilePosition(ES.FileStream* a)
    {
        return SetFilePointer((void*)(*(int*)((byte*)a + 4)), 0, null, 1u);
    }

    internal static unsafe uint GetFileLength(ES.FileStream* a)
    {
        return GetFileSize((void*)(*(int*)((byte*)a + 4)), null);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FlushFile(ES.FileStream* a)
    {
        // A failed open leaves -1 in the handle, and this check rejects it before the API is
        // called.
        if (*(int*)((byte*)a + 4) == -1)
        {
            return false;
        }
        if (FlushFileBuffers((void*)(*(int*)((byte*)a + 4))) != 0)
        {
            return true;
        }
        return false;
    }

    internal static unsafe void* GetFileHandle(ES.FileStream* a)
    {
        return (void*)(*(int*)((byte*)a + 4));
    }
}
