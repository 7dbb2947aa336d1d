// Stand-in for Google Play Games: a platform that is never signed in; each call prints itself and answers false.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Activate()
        {
            PlayGamesPlatform platform = new PlayGamesPlatform();
            Social.Active = platform;
            return platform;
        }

        public ILocalUser localUser => this;

        public void Authenticate(Action<bool> callback)
        {
            Answer("Authenticate()", callback);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Answer("ReportProgress(" + achievementID + ", " + progress + ")", callback);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Answer("ReportScore(" + score + ", " + board + ")", callback);
        }

        static void Answer(string call, Action<bool> callback)
        {
            Debug.Log("Play Games " + call + ": not signed in");
            callback?.Invoke(false);
        }
    }
}
