// Stand-in for DOTween (DG.Tweening). The game's files import its namespaces (HomePortrait,
// ShopInvenChar, TaskInfoPopup) but call none of its tweens, so the namespaces are all there is.
namespace DG.Tweening { }
