// Part of the console stand-in for the Unity engine: builds the game scene as loading it would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Core.Domain;
using Infrastructure.Providers;
using TMPro;
using UnityDelivery;
using UnityEngine;
using UnityEngine.UI;

namespace UnityHost
{
    /// <summary>
    /// The view of the game scene and the objects its serialized fields point to.
    /// </summary>
    public class GameScene
    {
        /// <summary>
        /// The view is created directly, not loaded; the constructor below fills its serialized
        /// fields.
        /// </summary>
        public readonly UnityHeadView View = new UnityHeadView();
        public readonly Dictionary<BrainSector, BrainSectorView> Sectors = new Dictionary<BrainSector, BrainSectorView>();
        public readonly Dictionary<HeadPieceType, Animator> Pieces = new Dictionary<HeadPieceType, Animator>();
        public readonly TextMeshProUGUI PointsText = new TextMeshProUGUI();
        public readonly TextMeshProUGUI ScoreText = new TextMeshProUGUI();
        public readonly AudioSource BrainTouchedSfx = new AudioSource();

        public GameScene()
        {
            // Sectors come from the default layout's keys, so the scene has a button and an
            // animator for each sector that layout uses.
            foreach (var brainSector in ConfigurationProvider.ProvideDefaultHeadConfiguration().GetHeadPieces().Keys)
            {
                this.Sectors[brainSector] = new BrainSectorView { BrainSector = brainSector, button = new Button(), animator = new Animator() };
            }
            // Every HeadPieceType gets an animator, so ShowHead can find a view for any piece
            // type.
            foreach (HeadPieceType headPieceType in Enum.GetValues(typeof(HeadPieceType)))
            {
                this.Pieces[headPieceType] = new Animator();
            }
            var endScreen = new EndScreen();
            // The end screen writes into ScoreText, so the host can read the shown score from
            // there.
            SetSerializedField(endScreen, "scoreText", this.ScoreText);
            // Private fields of UnityHeadView are set by name through reflection, as scene loading
            // would set them. Each name must match a field there, or GetField returns null and
            // SetValue throws.
            SetSerializedField(this.View, "brainSectorViews", this.Sectors.Values.ToList());
            SetSerializedField(this.View, "headPieceViews", this.Pieces.Select(it => new HeadPieceView { HeadPieceType = it.Key, animator = it.Value }).ToList());
            SetSerializedField(this.View, "pointsText", this.PointsText);
            SetSerializedField(this.View, "endScreen", endScreen);
            SetSerializedField(this.View, "brainTouchedSfx", this.BrainTouchedSfx);
        }

        private static void SetSerializedField(object target, string name, object value)
        {
            // Only non-public instance fields are searched, which covers the private
            // [SerializeField] fields.
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }
    }
}
