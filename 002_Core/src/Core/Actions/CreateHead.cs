/*
 * Builds a fresh Head from the configuration and saves it, replacing any head the repository held.
 */
using Core.Domain;

namespace Core.Actions
{
    public class CreateHead
    {
        private readonly Presentation.HeadRepository headRepository;
        private readonly HeadConfiguration headConfiguration;

        public CreateHead() { }
        
        public CreateHead(Presentation.HeadRepository headRepository
            , HeadConfiguration headConfiguration)
        {
            this.headRepository = headRepository;
            this.headConfiguration = headConfiguration;
        }

        public virtual void Execute()
        {
            // The Head stamps its start time here, so the points clock restarts.
            var head = new Head(this.headConfiguration);
            this.headRepository.Save(head);
        }
    }
}
