/*
 * Touches a random unbroken head piece at random intervals, acting as an automatic opponent that
 * shares the head repository with the player's actions. Execute is meant to be polled often. It
 * does nothing until the scheduled time passes. After a successful touch it saves the head and
 * schedules the next act.
 */
using System;
using System.Collections.Generic;
using Core.Domain;
using Utils;

namespace Core.Actions
{
    public class BotAction
    {
        private readonly Presentation.HeadRepository headRepository;
        private readonly BotConfiguration botConfiguration;
        /// <summary>
        /// Earliest moment Execute may act; set at construction and after each touch.
        /// </summary>
        private DateTime nextActDate;
        private int actsToUpdateInterval;
        private int currentInterval;

        public BotAction() { }
        
        public BotAction(Presentation.HeadRepository headRepository, BotConfiguration botConfiguration)
        {
            this.headRepository = headRepository;
            this.botConfiguration = botConfiguration;
            this.SetNewActIntervalDate();
        }

        public virtual void Execute()
        {
            if (!this.ActionAvailable()) return;
            var head = this.headRepository.Retrieve();

            var availableHeadPieces = new List<HeadPiece>();
            foreach (var headPiece in head.GetHeadPieces())
            {
                if (!headPiece.IsBroken) availableHeadPieces.Add(headPiece);
            }

            // When every piece is broken, it returns without rescheduling, so each later call
            // checks again.
            if (availableHeadPieces.Count == 0) return;
            
            var randomHeadPiece = availableHeadPieces.PickRandom();
            // The sector is found by matching the piece's type, not the piece instance.
            var randomBrainSector = head.GetBrainSectorFor(randomHeadPiece);
            head.TouchBrainSector(randomBrainSector);
            this.headRepository.Save(head);
            this.SetNewActIntervalDate();

        }

        private bool ActionAvailable()
        {
            return System.DateTime.Now >= nextActDate;
        }

        private void SetNewActIntervalDate()
        {
            Random rnd = new Random();
            // Random.Next excludes the upper bound, so an interval of 3 gives a delay of 1 or 2
            // seconds.
            nextActDate = DateTime.Now.AddSeconds(rnd.Next(1, botConfiguration.IntervalToAct()));

        }
    }
}
