/*
 * Supplies the upper bound, in seconds, for the bot's random wait.
 */
namespace Core.Domain
{
    public interface BotConfiguration
    {
        int IntervalToAct();
    }
}
