// Stands in for the Xamarin.iOS Security keychain (SecRecord, SecKeyChain): one keychain kept in memory for the life
// of the process. A query matches the stored records on every attribute it sets; a record's identity is its kind,
// service, account, application label and key class.
using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;

namespace Security
{
    public enum SecKind
    {
        InternetPassword,
        GenericPassword,
        Certificate,
        Key,
        Identity,
    }

    public enum SecAccessible
    {
        Invalid,
        WhenUnlocked,
        AfterFirstUnlock,
        Always,
        WhenUnlockedThisDeviceOnly,
        AfterFirstUnlockThisDeviceOnly,
        AlwaysThisDeviceOnly,
        WhenPasscodeSetThisDeviceOnly,
    }

    public enum SecKeyClass
    {
        Invalid = -1,
        Public,
        Private,
        Symmetric,
    }

    public enum SecStatusCode
    {
        Success = 0,
        Param = -50,
        DuplicateItem = -25299,
        ItemNotFound = -25300,
    }

    public class SecRecord
    {
        public SecRecord(SecKind secKind)
        {
            Kind = secKind;
        }

        public SecKind Kind { get; }
        public string Service { get; set; }
        public string Account { get; set; }
        public string Label { get; set; }
        public string ApplicationLabel { get; set; }
        public SecKeyClass? KeyClass { get; set; }
        public SecAccessible Accessible { get; set; }
        public NSData ValueData { get; set; }
        public NSData Generic { get; set; }

        internal SecRecord Copy() => (SecRecord)MemberwiseClone();

        internal bool SameItem(SecRecord other)
            => Kind == other.Kind && Service == other.Service && Account == other.Account
                && ApplicationLabel == other.ApplicationLabel && KeyClass == other.KeyClass;

        /// <summary>
        /// Accessible and Generic set on a query are not compared here, while the real keychain
        /// also filters on them.
        /// </summary>
        internal bool Matches(SecRecord stored)
            => Kind == stored.Kind
                && (Service == null || Service == stored.Service)
                && (Account == null || Account == stored.Account)
                && (Label == null || Label == stored.Label)
                && (ApplicationLabel == null || ApplicationLabel == stored.ApplicationLabel)
                && (KeyClass == null || KeyClass == stored.KeyClass);
    }

    public static class SecKeyChain
    {
        static readonly List<SecRecord> Items = new List<SecRecord>();

        public static SecStatusCode Add(SecRecord record)
        {
            if (record == null)
                return SecStatusCode.Param;
            lock (Items)
            {
                if (Items.Any(item => item.SameItem(record)))
                    return SecStatusCode.DuplicateItem;
                Items.Add(record.Copy());
                return SecStatusCode.Success;
            }
        }

        public static SecRecord QueryAsRecord(SecRecord query, out SecStatusCode result)
        {
            lock (Items)
            {
                var match = Items.FirstOrDefault(query.Matches);
                result = match == null ? SecStatusCode.ItemNotFound : SecStatusCode.Success;
                return match?.Copy();
            }
        }

        public static SecStatusCode Remove(SecRecord record)
        {
            lock (Items)
                return Items.RemoveAll(record.Matches) > 0 ? SecStatusCode.Success : SecStatusCode.ItemNotFound;
        }

        /// <summary>
        /// Only ValueData is copied, and only into the first match; the real Update applies every
        /// attribute set on attributesToUpdate to each matching item.
        /// </summary>
        public static SecStatusCode Update(SecRecord query, SecRecord attributesToUpdate)
        {
            lock (Items)
            {
                var match = Items.FirstOrDefault(query.Matches);
                if (match == null)
                    return SecStatusCode.ItemNotFound;
                if (attributesToUpdate.ValueData != null)
                    match.ValueData = attributesToUpdate.ValueData;
                return SecStatusCode.Success;
            }
        }
    }
}
