/*
 * Shared lock that every DataContext holds around its SQLite calls, across both databases.
 */
using System;

namespace Torvevik.Core.Mobile.Common.Data
{
    static class DatabaseLocker
    {
        public static object SyncRoot = new Object();
    }
}
