/*
 * Returns the head currently held by the repository, or whatever the repository yields when empty.
 */
using Core.Domain;

namespace Core.Actions
{
    public class RetrieveHead
    {
        private readonly Presentation.HeadRepository headRepository;

        public RetrieveHead() { }
        
        public RetrieveHead(Presentation.HeadRepository headRepository)
        {
            this.headRepository = headRepository;
        }

        public virtual Head Execute()
        {
           return this.headRepository.Retrieve();
        }
    }
}
