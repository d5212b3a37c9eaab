// Stands in for the sign-in and achievements service behind Unity's Social API (UnityEngine.dll).
// The player is signed out until Authenticate; reports go into Engine.Log and succeed.
using System;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

namespace UnityEngine
{
    public static class Social
    {
        internal static LocalUser user = new LocalUser();

        public static ILocalUser localUser => user;

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Engine.Log.Add($"ReportProgress {achievementID} {progress}");
            callback(true);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine.SocialPlatforms.Impl
{
    /// <summary>
    /// The player on this device, signed out until Authenticate signs them in.
    /// </summary>
    public class LocalUser : ILocalUser
    {
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Engine.Log.Add("Authenticate");
            callback(true);
        }
    }
}
