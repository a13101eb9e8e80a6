/*
 * Ties the Unity scene to HeadView: Awake wires the presenter and turns button clicks into
 * sector-touched events, Start and OnDestroy raise OnStart and OnExit, and each Update pushes a
 * frame onto the stream returned by OnEveryUpdate. The remaining methods are HeadView's outputs:
 * they set animator parameters, text, audio and the end screen.
 */
using System;
using System.Collections.Generic;
using Core.Domain;
using Infrastructure.Providers;
using Presentation;
using TMPro;
using UniRx;
using UnityEngine;

namespace UnityDelivery
{
    /// <summary>
    /// Script of the game scene: creates its presenter, passes on taps and frames, and shows the head.
    /// </summary>
    public class UnityHeadView : MonoBehaviour, HeadView
    {
        [SerializeField] private List<BrainSectorView> brainSectorViews;
        [SerializeField] private List<HeadPieceView> headPieceViews;
        [SerializeField] private TextMeshProUGUI pointsText;
        [SerializeField] private EndScreen endScreen;
        [SerializeField] private AudioSource brainTouchedSfx;

        private readonly Subject<Unit> everyUpdate = new Subject<Unit>();

        public event Action<BrainSector> OnBrainSectorTouched;
        public event Action OnStart;
        public event Action OnExit;

        void Awake()
        {
            // The presenter is wired in Awake, so anything it attaches is in place before Start
            // raises OnStart.
            HeadPresenterProvider.For(this);
            foreach (var brainSectorView in this.brainSectorViews)
            {
                // Each listener captures its own sector, so a click reports the sector of the
                // button that was clicked.
                var brainSector = brainSectorView.BrainSector;
                brainSectorView.button.onClick.AddListener(() => this.OnBrainSectorTouched?.Invoke(brainSector));
            }
        }

        void Start()
        {
            this.OnStart?.Invoke();
        }

        void Update()
        {
            this.everyUpdate.OnNext(Unit.Default);
        }

        void OnDestroy()
        {
            this.OnExit?.Invoke();
        }

        public IObservable<Unit> OnEveryUpdate()
        {
            return this.everyUpdate;
        }

        public void ShowHead(List<HeadPiece> headPieces)
        {
            foreach (var headPiece in headPieces)
            {
                var headPieceView = this.headPieceViews.Find(it => it.HeadPieceType == headPiece.GetHeadType());
                headPieceView.animator.SetBool("Broken", headPiece.IsBroken);
            }
        }

        public void ShowBrainSectorCooldown(BrainSector brainSector, float brainSectorCooldown)
        {
            var animator = this.brainSectorViews.Find(it => it.BrainSector == brainSector).animator;
            // The cooldown clip lasts one second at normal speed.
            animator.speed = 1f / brainSectorCooldown;
            animator.SetTrigger("Cooldown");
        }

        public void UpdateCurrentPoints(double currentPoints)
        {
            // Format "0" rounds to a whole number with no decimals, so 3.6 seconds shows as 4.
            this.pointsText.SetText(currentPoints.ToString("0"));
        }

        public void BrainTouchedSfx()
        {
            this.brainTouchedSfx.Play();
        }

        public void FinishGame(double score)
        {
            this.endScreen.ShowScore(score);
        }
    }
}
