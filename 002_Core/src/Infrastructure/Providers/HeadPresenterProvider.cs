/*
 * Builds a presenter for a view with freshly provided actions. Constructing it immediately creates
 * and saves a new head, replacing any previous one.
 */
using Core.Actions;
using Core.Domain;
using Presentation;

namespace Infrastructure.Providers
{
    public static class HeadPresenterProvider
    {
        public static HeadPresenter For(HeadView view)
        {
            return new HeadPresenter(view, 
                HeadActionsProvider.ProvideRetrieveHeadAction(), 
                HeadActionsProvider.ProvideTouchBrainSector(), 
                HeadActionsProvider.ProvideCreateHead(),
                HeadActionsProvider.ProvideBotAction(),
                HeadActionsProvider.ProvideGetCurrentPointsAction());
        }
    }
}
