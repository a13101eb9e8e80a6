/*
 * Lazily creates one in-memory head repository and returns it on every later call. All actions
 * share it, so they see the same head for as long as the static field lives.
 */
using Infrastructure.Repository;
using Presentation;
using Functional.Maybe;

namespace Infrastructure.Providers
{
    public static class RepositoryProvider
    {
        private static Maybe<HeadRepository> headRepository = Maybe<HeadRepository>.Nothing;

        public static HeadRepository ProvideHeadRepository()
        {
            return headRepository
                .SelectOrElse(
                    it => it,
                    () =>
                    {
                        HeadRepository repository = new InMemoryHeadRepository();
                        // Caching here means later calls take the first branch and return this
                        // same instance.
                        headRepository = repository.ToMaybe();
                        return headRepository.Value;
                    });
        }
    }
}
