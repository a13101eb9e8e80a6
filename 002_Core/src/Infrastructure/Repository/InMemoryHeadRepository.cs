/*
 * Keeps the single saved head by reference.
 */
using Core.Domain;
using Presentation;

namespace Infrastructure.Repository
{
    public class InMemoryHeadRepository : HeadRepository
    {
        private Head head;

        public void Save(Head head)
        {
            this.head = head;
        }

        public Head Retrieve()
        {
            // Returns null until Save has been called.
            return this.head;
        }
    }
}
