/*
 * Storage for the current head, shared by all actions.
 */
using Core.Domain;

namespace Presentation
{
    public interface HeadRepository
    {
        void Save(Head head);
        Head Retrieve();
    }
}
