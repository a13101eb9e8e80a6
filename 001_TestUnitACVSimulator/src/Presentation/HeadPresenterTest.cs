/*
 * Checks that HeadPresenter shows the retrieved head in its view and redraws it when the view
 * reports a brain-sector touch. The view and the five actions are NSubstitute fakes, while the
 * head is a real Head with the left eye mapped to Frontal. RetrieveHead and the touch action are
 * both stubbed to return that head. The tests then count and inspect the ShowHead calls the
 * presenter makes on the view.
 */
using System.Collections.Generic;
using System.Linq;
using Presentation;
using Core.Actions;
using Core.Domain;
using Infrastructure;
using NUnit.Framework;
using NSubstitute;

namespace Test.Unit.ACVSimulator.Presentation
{
    public class HeadPresenterTest
    {
        private HeadPresenter headPresenter;
        private RetrieveHead retrieveHeadAction;
        private TouchBrainSector touchBrainSectorAction;
        private CreateHead createHead;
        private BotAction botAction;
        private GetCurrentPoints getCurrentPoints;
        private HeadView view;
        
        private Head head;
        
        [SetUp]
        public void SetUp()
        {
            view = Substitute.For<HeadView>();
            retrieveHeadAction = Substitute.For<RetrieveHead>();
            touchBrainSectorAction = Substitute.For<TouchBrainSector>();
            createHead = Substitute.For<CreateHead>();
            botAction = Substitute.For<BotAction>();
            getCurrentPoints = Substitute.For<GetCurrentPoints>();
            // CreateHead, BotAction and GetCurrentPoints get no stubs here, so any calls the
            // presenter makes on them return NSubstitute's automatic values.
            headPresenter = new HeadPresenter(view, retrieveHeadAction, touchBrainSectorAction, createHead, botAction, getCurrentPoints);
        }
        
        [Test]
        public void present_head() 
        {
            GivenThereIsABrainWithALeftEyeMapped();
            GivenTheBrainSectorCanBeTouched();

            WhenHeadIsPresented();

            ThenHeadIsShownInView();
        }
        
        [Test]
	    public void brain_portion_touched_present_mapped_face_part_state()
	    {
		    GivenThereIsABrainWithALeftEyeMapped();
		    // Must follow the head setup above, because the touch stub reads the head field when
		    // it runs.
		    GivenTheBrainSectorCanBeTouched();
		    GivenTheHeadIsPresented();
		    
		    WhenTheBrainIsTouchedIn(BrainSector.Frontal);

		    ThenTheHeadViewShouldBeUpdated();
	    }

	    private void GivenTheHeadIsPresented()
	    {
	    	WhenHeadIsPresented();
	    }
	    
        private void GivenTheBrainSectorCanBeTouched()
        {
            // Returns captures the value head has at this moment; run before
            // GivenThereIsABrainWithALeftEyeMapped, it would stub a null result.
            touchBrainSectorAction.Execute(Arg.Any<BrainSector>()).Returns(head);
        }

        private void GivenThereIsABrainWithALeftEyeMapped()
        {
	        var brainSectorsWithHeadPieces = new Dictionary<BrainSector, HeadPiece>()
	        {
		        {BrainSector.Frontal, new HeadPiece(HeadPieceType.LeftEye)}
	        };
	        var configuration = new InMemoryHeadConfiguration(brainSectorsWithHeadPieces);
            head = new Head(configuration);
            
            // Hands back this same instance, so ThenHeadIsShownInView can compare the shown list
            // against its pieces.
            retrieveHeadAction.Execute().Returns(head);
        }

        private void WhenHeadIsPresented()
        {
            headPresenter.Present();
        }

        private void WhenTheBrainIsTouchedIn(BrainSector brainSector)
        {
	        // Raising the view event stands in for a player touch.
	        view.OnBrainSectorTouched += Raise.Event<System.Action<BrainSector>>(brainSector);
        }
        
        private void ThenTheHeadViewShouldBeUpdated()
        {
	        // Present has already called ShowHead once, so the touch must make a second call.
	        view.Received(2).ShowHead(Arg.Any<List<HeadPiece>>());
        }
        
        private void ThenHeadIsShownInView()
        {
            // SequenceEqual needs the same pieces in the same order as GetHeadPieces, and
            // Received(1) fails if Present drew the head more or fewer times than once.
            view.Received(1).ShowHead(Arg.Is<List<HeadPiece>>(pieces => pieces.SequenceEqual(head.GetHeadPieces())));
        }
    }
}
