/*
 * Creates the game's actions, all bound to the single shared head repository. Each call builds new
 * instances. CreateHead uses the default head layout rather than the random one. BotAction starts
 * its timer when it is built.
 */
using Core.Actions;
using Core.Domain;

namespace Infrastructure.Providers
{
    public static class HeadActionsProvider
    {
        public static RetrieveHead ProvideRetrieveHeadAction()
        {
            return new RetrieveHead(RepositoryProvider.ProvideHeadRepository());
        }
        
        public static TouchBrainSector ProvideTouchBrainSector()
        {
            return new TouchBrainSector(RepositoryProvider.ProvideHeadRepository());
        }

        public static CreateHead ProvideCreateHead()
        {
            return new CreateHead(RepositoryProvider.ProvideHeadRepository(), ConfigurationProvider.ProvideDefaultHeadConfiguration());
        }
        
        public static BotAction ProvideBotAction()
        {
            // Building the bot here schedules its first act relative to now, so it is ready 1 or 2
            // seconds after provision.
            return new BotAction(RepositoryProvider.ProvideHeadRepository(), ConfigurationProvider.ProvideDefaultBotConfiguration());
        }
        
        public static GetCurrentPoints ProvideGetCurrentPointsAction()
        {
            return new GetCurrentPoints(RepositoryProvider.ProvideHeadRepository());
        }
    }
}
