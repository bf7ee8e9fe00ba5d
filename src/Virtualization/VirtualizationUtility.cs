/*
 * Guesses whether the current Windows machine is a virtual machine by checking three signs in
 * order and returning true at the first one found. The signs are a WMI baseboard whose
 * manufacturer is Microsoft Corporation, a VMware display driver file under System32\Drivers, and
 * a running process named like one of three VMware tools. An exception in either WMI query is
 * swallowed, so that check counts as no evidence and the next one runs.
 */
using System;
using Microsoft.Win32;

namespace Lanvitec.Core.Virtualization
{
    public static class VirtualizationUtility
    {
        /// <summary>
        ///   Gets a value representing whether this is a Virtual Machine or not.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this is a Virtual Machine; otherwise, <c>false</c>.
        /// </returns>
        public static Boolean IsVirtualMachine
        {
            get
            {
                // An exception anywhere in this block is caught by the empty handler below, so the
                // driver and process checks still run.
                try
                {
                    // The searcher and the returned collection are both disposed when the block
                    // ends, including on an early return.
                    using (var searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard"))
                    using (var baseboards = searcher.Get())
                    {
                        foreach (var baseboard in baseboards)
                        {
                            // Each WMI object is disposed after it is inspected; returning from
                            // inside the using still disposes it.
                            using (baseboard)
                            {
                                // The comparison is ordinal and ignores case, so MICROSOFT
                                // CORPORATION also matches; a non-string value becomes null
                                // through as and does not match.
                                if (baseboard["Manufacturer"] != null)
                                    if (string.Compare(baseboard["Manufacturer"] as string, "Microsoft Corporation", StringComparison.OrdinalIgnoreCase) == 0)
                                        return true;
                            }
                        }
                    }
                }
                catch { }

                //look for VMware driver
                if (System.IO.File.Exists(@"C:\Windows\System32\Drivers\vmx_svga.sys"))
                    return true;

                // Reached only when the baseboard and driver checks found nothing or failed;
                // errors here also fall through to false.
                try
                {
                    using (var searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_Process"))
                    using (var processes = searcher.Get())
                    {
                        foreach (var process in processes)
                        {
                            using (process)
                            {
                                if (process["Name"] != null)
                                {
                                    var processName = process["Name"] as string;
                                    // Each name must match the whole process name, ignoring case:
                                    // VMwareTray.exe matches but VMwareTray does not.
                                    if (string.Compare(processName, "VMwareTray.exe", StringComparison.OrdinalIgnoreCase) == 0)
                                        return true;
                                    if (string.Compare(processName, "VMwareUser.exe", StringComparison.OrdinalIgnoreCase) == 0)
                                        return true;
                                    if (string.Compare(processName, "VMwareService.exe", StringComparison.OrdinalIgnoreCase) == 0)
                                        return true;
                                }
                            }
                        }
                    }
                }
                catch { }

                //no evidence of virtualization found
                return false;
            }
        }
    }
}
