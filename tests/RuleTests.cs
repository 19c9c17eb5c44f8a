/*
 * xUnit tests that drive game rules through the Game base class, which supplies Start, Board, Get,
 * Value, AlmostOver, Play and the shared map. Board seeds tiles from (x, y, value) tuples, and
 * Value reads them back. Each test arranges a state, triggers one behaviour and asserts on the
 * result.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class RuleTests : Game
{
	[Fact]
	public void TilesMergeOnceARoundAndTurnImmovablePastTheWinningValue()
	{
		Start();
		Board((0, 0, 1), (1, 0, 1), (2, 0, 2), (3, 3, 9));
		TileModel tile = map.PeekTile(new Point2D(3, 3));
		Get<GameplayModel>().Move(Point2D.left);
		// The two 1s merge into a 2, and the existing 2 then slides beside it without merging
		// again in the same move.
		Assert.Equal((2, 2), (Value(0, 0), Value(1, 0)));
		// Raising the 9 tile's value makes it Immovable with value 0, so it refuses to move.
		tile.IncreaseValue();
		Assert.Equal((TileType.Immovable, 0, false), (tile.type, tile.value, tile.CanMove(Point2D.right)));
	}

	[Fact]
	public void FactoryRangeAndGeneratorOnAFullBoard()
	{
		Start();
		GameplayModel model = Get<GameplayModel>();
		Assert.Equal(3, TileFactory.CreateTile(0, TileType.Standard, Point2D.minusOne, map, null, new Point2D(3, 1), model.parameters).value);
		AlmostOver();
		TileGenerator generator = ((ConcreteGameplayModel<TileGenerator>)model).tileGenerator;
		generator.TrySpawnTiles();
		generator.TrySpawnTiles();
		// After two spawn rounds on the nearly full board, all 16 cells hold a tile.
		Assert.Equal(16, map.GetTiles().Count);
		map.SetTile(new Point2D(3, 0), null);
		Assert.Equal(3, generator.FindLowestNewID());
	}

	[Fact]
	public void ComboResetsWithoutAMergeUnlessReady()
	{
		UpgradeComboModel combo = new UpgradeComboModel();
		combo.AddMove(true);
		combo.AddMove(false);
		// A move without a merge resets the combo to 0.
		Assert.Equal(0, combo.currentComboStatus);
		// Only the fourth merge in a row reports true, and the following non-merge does not reset
		// the combo once it is ready.
		Assert.Equal(new[] { false, false, false, true, false }, new[] { combo.AddMove(true), combo.AddMove(true), combo.AddMove(true), combo.AddMove(true), combo.AddMove(false) });
		Assert.True(combo.IsComboReady());
	}

	[Fact]
	public void RateMergeUtilsAndShuffle()
	{
		RateSaveData data = new RateSaveData { lastRateMessageShown = 5 };
		data.Merge(new RateSaveData { lastRateMessageShown = 9, enabled = false });
		Assert.Equal((false, 9), (data.enabled, data.lastRateMessageShown));
		// The offset is minus half the map size: (4, 3) gives (-2, -1.5).
		Assert.Equal(new Vector3(-2, -1.5f, 0), GameplayUtils.GetMapOffset(new Point2D(4, 3)));
		// Each coordinate rounds to the nearest cell: 1.4 becomes 1 and 2.6 becomes 3.
		Assert.Equal(new Point2D(1, 3), GameplayUtils.GetGameplayTilePosition(new Vector3(1.4f, 2.6f, 0)));
		List<int> list = new List<int> { 1, 2, 3, 4, 5 };
		list.Shuffle();
		// Sorting after the shuffle shows that the shuffle keeps the same elements.
		list.Sort();
		Assert.Equal(new[] { 1, 2, 3, 4, 5 }, list);
	}

	[Fact]
	public void SpeedScaleAndTrailFollowTheMotion()
	{
		GameObject moving = new GameObject("Moving");
		SpeedScale scale = moving.AddComponent<SpeedScale>();
		SpeedTrail trail = moving.AddComponent<SpeedTrail>();
		SpriteRenderer sprite = moving.AddComponent<SpriteRenderer>();
		sprite.size = new Vector2(1, 0.05f);
		foreach (var (target, field, value) in new (object, string, float)[] { (scale, "strength", 1), (trail, "strength", 1), (trail, "speed", 60) })
		{
			// These fields are private, so reflection sets them.
			target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
		}
		Play(0.02f);
		moving.transform.localPosition = new Vector3(0, 10 * Time.deltaTime, 0);
		Play(0.01f);
		Assert.Equal((new Vector3(0, 2, 0), -90, true), (moving.transform.localScale, Mathf.RoundToInt(moving.transform.rotation.eulerAngles.z), sprite.enabled));
		Play(0.01f);
		Assert.False(sprite.enabled);
		Time.deltaTime = 0;
		// A frame with zero elapsed time should reset the scale and trail width. deltaTime is then
		// restored so later frames advance normally.
		Engine.Frame();
		Time.deltaTime = 1f / 60;
		Assert.Equal((Vector3.one, 0f), (moving.transform.localScale, sprite.size.x));
	}
}
