using System;
using System.Drawing;

namespace MultiClientTcp
{
    // The base of every message sent between the client and the server. One serialized object is one message.
    [Serializable]
    public abstract class DataTemplate
    {
    }

    // Messages interpreted by the menu form.
    [Serializable]
    public abstract class MenuData : DataTemplate
    {
    }

    // Sent by the server, once all the players it waits for have connected.
    [Serializable]
    public class ConnectionData : MenuData
    {
        public bool isAllConnected;
    }

    // Asks the server whether a username is free; the reply says whether it is taken.
    [Serializable]
    public class CheckData : MenuData
    {
        public string username;
        public bool isUsernameTaken;
    }

    // Messages interpreted by the team selection form.
    [Serializable]
    public abstract class TeamData : DataTemplate
    {
    }

    // Asks for the players and their teams; the server replies with one of these for each player.
    [Serializable]
    public class GetTeamData : TeamData
    {
        public string username;
        public bool hasTeam;
        public Color currTeamColour;
    }

    // A player moving from one team to another.
    [Serializable]
    public class SetTeamData : TeamData
    {
        public string username;
        public Color currTeamColour;
        public Color newTeamColour;
    }

    // Click Mania: a round's clicks go to the server, the reply carries the team's total of clicks.
    [Serializable]
    public class CMData : DataTemplate
    {
        public string username;
        public Color teamColour;
        public int clicks;
        public int teamClicks;
    }
}
