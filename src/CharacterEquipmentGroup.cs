/*
 * Tracks the animation props and baked assets attached to one character so they can be released
 * one at a time or all together. Props are keyed by asset name and equipped or unequipped through
 * GameController. Baked products are keyed by the transform they hang under, so each transform
 * holds at most one. A duplicate add or the removal of an absent key logs an error and changes
 * nothing.
 */
using System.Collections.Generic;
using EvdaFen;
using EvdaFen.Efa;
using UnityEngine;

public class CharacterEquipmentGroup
{
    private CharacterComponent _characterComponent;
    /// <summary>
    /// Keyed by asset name, so a given prop asset is equipped at most once per character.
    /// </summary>
    private Dictionary<string, EfaRootComponent> _props = new Dictionary<string, EfaRootComponent>();
    /// <summary>
    /// Keyed by parent transform rather than by asset, so one transform can carry only one baked
    /// product at a time.
    /// </summary>
    private Dictionary<Transform, EfaRootComponent> _bakedProducts = new Dictionary<Transform, EfaRootComponent>();

    public CharacterEquipmentGroup(CharacterComponent characterComponent)
    {
        _characterComponent = characterComponent;
    }

    public void EquipProp(string assetName)
    {
        if (_props.ContainsKey(assetName))
        {
            EvdaFenDebugTrace.TaggedError("ai", string.Format("{0} cannot equip prop {1} that is already equipped. Ignoring.", _characterComponent.name, assetName));
            return;
        }

        EfaRootComponent newProp = GameController.Instance.EquipAnimationProps(_characterComponent, assetName);
        // Recorded only after the equip call returns, so if that call throws, the map is left
        // unchanged.
        _props.Add(assetName, newProp);
    }

    public void UnequipProp(string assetName)
    {
        if (!_props.ContainsKey(assetName))
        {
            EvdaFenDebugTrace.TaggedError("ai", string.Format("{0} cannot unequip prop {1} that is not equipped. Ignoring.", _characterComponent.name, assetName));
            return;
        }

        EfaRootComponent prop = _props[assetName];
        GameController.Instance.UnequipAnimationProps(_characterComponent, prop);
        _props.Remove(assetName);
    }

    private void UnequipAllProps()
    {
        foreach (var prop in _props.Values)
        {
            GameController.Instance.UnequipAnimationProps(_characterComponent, prop);
        }
        // Cleared after the loop, because removing entries inside the foreach would invalidate its
        // enumerator.
        _props.Clear();
    }

    public void SpawnBakedProduct(string efaFileName, Transform parent, Vector3 offset, Vector3 rotation, Vector3 scale)
    {
        if (_bakedProducts.ContainsKey(parent))
        {
            EvdaFenDebugTrace.TaggedError("ai", string.Format("Cannot spawn baked product on {0} that already has attached product. Ignoring.", parent.name));
            return;
        }

        EfaRootComponent product = GameController.Instance.AssetEfaService.SpawnBakedAsset(efaFileName);
        product.gameObject.SetActive(true);
        // Assigning parent directly keeps the world pose, so the local values that follow
        // overwrite it and make the offset, rotation and scale relative to the parent.
        product.transform.parent = parent;
        product.transform.localPosition = offset;
        product.transform.localEulerAngles = rotation;
        product.transform.localScale = scale;

        _bakedProducts.Add(parent, product);
    }

    public void DespawnBakedProduct(Transform parent)
    {
        if (!_bakedProducts.ContainsKey(parent))
        {
            EvdaFenDebugTrace.TaggedError("ai", string.Format("Cannot despawn baked product on {0} that is empty.", parent.name));
            return;
        }

        EfaRootComponent product = _bakedProducts[parent];
        GameController.Instance.AssetEfaService.DespawnBakedAsset(product);
        _bakedProducts.Remove(parent);
    }

    private void DespawnAllBakedProducts()
    {
        foreach (var product in _bakedProducts.Values)
        {
            GameController.Instance.AssetEfaService.DespawnBakedAsset(product);
        }
        _bakedProducts.Clear();
    }

    /// <summary>
    /// Both maps end up empty, so the group can be reused afterwards.
    /// </summary>
    public void Clear()
    {
        UnequipAllProps();
        DespawnAllBakedProducts();
    }
}
