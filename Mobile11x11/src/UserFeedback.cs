/// <summary>
/// Asks the player what they think of the game.
/// </summary>
public class UserFeedback : MessageDialog
{
	public static UserFeedback ShowMessage()
	{
		return Show<UserFeedback>("user_feedback", "user_feedback_title", "user_feedback_text", "ok", null);
	}
}
