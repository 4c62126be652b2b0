/*
 * Declares a delegate taking an invitation and an auto-accept flag.
 */
namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Multiplayer;
    using GooglePlayGames.OurUtils;

    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
