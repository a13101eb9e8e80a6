/*
 * Computes the score as the number of seconds elapsed since the stored head was created.
 */
using System;

namespace Core.Actions
{
    public class GetCurrentPoints
    {
        private readonly Presentation.HeadRepository headRepository;

        public GetCurrentPoints() { }

        public GetCurrentPoints(Presentation.HeadRepository headRepository)
        {
            this.headRepository = headRepository;
        }

        public double Execute()
        {
            var head = headRepository.Retrieve();
            var startTime = head.GetInitTime();
            // A head created 12.5 seconds ago yields 12.5; fractions are kept.
            return (System.DateTime.Now - startTime).TotalSeconds;
        }
    }
}
