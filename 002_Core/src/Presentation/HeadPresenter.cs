/*
 * Drives the game loop by connecting view events to the actions. Construction creates a new head
 * and subscribes to the view's per-frame stream. On each frame, the bot may act, the head is
 * redrawn and checked for death, and the points are refreshed. Player touches pass through a
 * per-sector cooldown before toggling a piece. When all pieces are broken, EndGame stops the frame
 * stream and ignores further touches. It then hands the elapsed-seconds score to the view.
 */
using System.Collections.Generic;
using Core.Actions;
using Core.Domain;
using UniRx;
using UnityEngine;
using Utils;
using Action = System.Action;

namespace Presentation
{
    public class HeadPresenter
    {
        private readonly HeadView view;
        private readonly RetrieveHead retrieveHead;
        private readonly TouchBrainSector touchBrainSector;
        private readonly BotAction botAction;
        private readonly GetCurrentPoints getCurrentPoints;
        private const float BRAIN_SECTOR_COOLDOWN = 0.1f;

        /// <summary>
        /// Owns the per-frame subscription so that Clean and EndGame can stop it.
        /// </summary>
        private Disposer disposer = new Disposer();
        /// <summary>
        /// Maps each sector to the moment its cooldown ends; entries are overwritten, never
        /// removed.
        /// </summary>
        private Dictionary<BrainSector, System.DateTime> brainSectorsCooldownsMap = new Dictionary<BrainSector, System.DateTime>();

        public HeadPresenter(HeadView view, RetrieveHead retrieveHead, TouchBrainSector touchBrainSector,
            CreateHead createHead, BotAction botAction, GetCurrentPoints getCurrentPoints)
        {
            // Runs first so that the repository holds a head before any event or frame handler
            // retrieves it.
            createHead.Execute();
            this.view = view;
            this.retrieveHead = retrieveHead;
            this.touchBrainSector = touchBrainSector;
            this.botAction = botAction;
            this.getCurrentPoints = getCurrentPoints;
            this.view.OnBrainSectorTouched += TouchBrainSector;
            this.view.OnStart += Present;
            this.view.OnExit += Clean;
            // In each frame the bot step runs before the points update. The head is redrawn and
            // checked even when the bot did not act.
            this.view.OnEveryUpdate()
                .Do(_ => DoBotAction())
                .Do(_ => UpdatePoints())
                .Subscribe()
                .AddTo(disposer);
        }

        private void UpdatePoints()
        {
            this.view.UpdateCurrentPoints(this.getCurrentPoints.Execute());
        }

        private void DoBotAction()
        {
            this.botAction.Execute();
            var head = this.retrieveHead.Execute();
            UpdateHeadView(head);
        }

        public void Present()
        {
            var head = this.retrieveHead.Execute();
            this.view.ShowHead(head.GetHeadPieces());
        }

        private void TouchBrainSector(BrainSector brainSector)
        {
            // A touch during cooldown is dropped with no sound, no view update and no cooldown
            // reset.
            if (IsBrainSectorOnCooldown(brainSector)) return;
            this.view.BrainTouchedSfx();
            AddBrainSectorToCooldown(brainSector);
            var head = this.touchBrainSector.Execute(brainSector);
            UpdateHeadView(head);
        }

        private void AddBrainSectorToCooldown(BrainSector brainSector)
        {
            this.view.ShowBrainSectorCooldown(brainSector, BRAIN_SECTOR_COOLDOWN);
            // With 0.1 seconds, a touch at time t blocks that sector until t+0.1; other sectors
            // are unaffected.
            brainSectorsCooldownsMap[brainSector] = System.DateTime.Now.AddSeconds(BRAIN_SECTOR_COOLDOWN);
        }

        private bool IsBrainSectorOnCooldown(BrainSector brainSector)
        {
            if (brainSectorsCooldownsMap.ContainsKey(brainSector))
                return brainSectorsCooldownsMap[brainSector] >= System.DateTime.Now;
            return false;
        }

        private void CheckIfGameIsOver()
        {
            // Fetches the head again from the shared repository rather than using the passed head.
            var currentHead = this.retrieveHead.Execute();
            if (currentHead.IsDead()) EndGame();
        }

        private void UpdateHeadView(Head updatedHead)
        {
            this.view.ShowHead(updatedHead.GetHeadPieces());
            CheckIfGameIsOver();
        }

        private void EndGame()
        {
            Clean();
            // Unsubscribing stops player touches, and Clean has already stopped the frame-driven
            // bot and points updates.
            this.view.OnBrainSectorTouched -= TouchBrainSector;
            // The final score is the number of seconds elapsed at the moment of death.
            this.view.FinishGame(this.getCurrentPoints.Execute());
        }

        private void Clean()
        {
            this.disposer.Dispose();
        }
    }
}
