/*
 * Declares the COM interface of a Windows Script Host shortcut so managed code can read and set
 * its target, arguments, description and window style and then write it back with Save.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
namespace IWshRuntimeLibrary
{

    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B"), DefaultMember("FullName"), TypeIdentifier]
    [ComImport]
    public interface IWshShortcut
    {
        string FullName { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        string Arguments { [DispId(1000)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(1000)] set; }
        string Description { [DispId(1001)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(1001)] set; }
        string TargetPath { [DispId(1005)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(1005)] set; }
        int WindowStyle { [DispId(1006)] get; [DispId(1006)] [param: In] set; }

        /// <summary>
        /// Setters only change the object in memory; Save persists them.
        /// </summary>
        [DispId(2001)]
        void Save();
    }
}
