/*
 * STAND-IN for the DUEL COM interop assemblies (NetDuelManager, NetDuelProfile,
 * NetDuelProfileInfo): only the interfaces and members DuelController calls, and a plain
 * DuelSessionClass that activates, accepts a login with a user name and opens any firm. DUEL's
 * business objects are created through COM ProgIDs, which this stand-in does not provide.
 */
using System;
using NetDuelProfile;
using NetDuelProfileInfo;

namespace NetDuelProfileInfo
{
    public interface IDuelProfileInfo
    {
        string ProfileName { get; }
        string UniqueID { get; }
    }
}

namespace NetDuelProfile
{
    public interface IDuelProfile
    {
        object ProfileInfo { get; }
    }
}

namespace NetDuelManager
{
    public interface IDuelSession
    {
        bool Active { get; set; }
        bool LoginUser(string userName, string password, string computerName, bool exclusive);
        IDuelProfile? Profile { get; }
        IDuelUser? User { get; }
    }

    public interface DuelSession : IDuelSession
    {
    }

    public interface IDuelUser
    {
        bool OpenFirm(string firmId);
        IDuelFirm? Firm { get; }
    }

    public interface IDuelFirm
    {
        int FirmID { get; }
    }

    public interface IDuelBusiness
    {
        IDuelSession Session { get; set; }
        bool Active { get; set; }
        IDuelTables Tables { get; }
        IDuelTable MasterTable { get; }
    }

    public interface IDuelTables
    {
        IDuelTable ByName(string name);
    }

    public interface IDuelTable
    {
        IDuelAccess Access { get; }
        IDuelCommand Command { get; }
        IDuelProperties Properties { get; }
        IDuelPosition Position { get; }
        IDuelMovement Movement { get; }
    }

    public interface IDuelAccess
    {
        bool Append();
        bool Edit();
        bool Post();
    }

    public interface IDuelCommand
    {
        void DefaultProperty(string propertyName);
    }

    public interface IDuelProperties
    {
        IDuelProperty ByName(string name);
    }

    public interface IDuelProperty
    {
        string AsString { get; set; }
        DateTime AsDateTime { get; set; }
        double AsFloat { get; set; }
        decimal AsCurrency { get; set; }
        int AsInteger { get; set; }
        bool AsBoolean { get; set; }
    }

    public interface IDuelPosition
    {
        bool PositionByProperty(string propertyName, string operation, string value);
    }

    public interface IDuelMovement
    {
        void First();
        void Next();
        int RecordCount { get; }
    }

    public class DuelSessionClass : DuelSession, IDuelUser, IDuelFirm, IDuelProfile, IDuelProfileInfo
    {
        private string? _userName;
        private string? _firmId;

        public bool Active { get; set; }

        public bool LoginUser(string userName, string password, string computerName, bool exclusive)
        {
            if (!Active || string.IsNullOrEmpty(userName))
            {
                return false;
            }
            _userName = userName;
            return true;
        }

        public IDuelProfile? Profile => _userName == null ? null : this;
        public IDuelUser? User => _userName == null ? null : this;

        public bool OpenFirm(string firmId)
        {
            _firmId = firmId;
            return Guid.TryParse(firmId, out _);
        }

        public IDuelFirm? Firm => _firmId == null ? null : this;
        public int FirmID => 1;
        public object ProfileInfo => this;
        public string ProfileName => _userName + "@" + Environment.MachineName;
        public string UniqueID => Environment.MachineName;
    }
}
