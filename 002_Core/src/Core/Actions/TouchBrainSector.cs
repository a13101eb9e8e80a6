/*
 * Retrieves the head, toggles the piece mapped to the sector, saves it and returns it. An unmapped
 * sector makes Head throw before saving.
 */
using Core.Domain;

namespace Core.Actions
{
	public class TouchBrainSector
	{
		private readonly Presentation.HeadRepository headRepository;

		public TouchBrainSector() { }
		
		public TouchBrainSector(Presentation.HeadRepository headRepository)
		{
			this.headRepository = headRepository;
		}

		public virtual Head Execute(BrainSector brainSector)
		{
			var head = headRepository.Retrieve();
			head.TouchBrainSector(brainSector);
			headRepository.Save(head);
			return head;
		}
	}
}
