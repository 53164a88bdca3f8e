using RAIN.Action;
using RAIN.Core;

[RAINAction()]
public class EmptyShoppingCartAction : RAINAction
{
    private AI _ai;
    private CustomerModule _customerModule;

    public EmptyShoppingCartAction(){}

    //Start is called when the node is first executed; the customer module is created once per AI.
    public override void Start(AI ai)
    {
        base.Start(ai);
        // Reusing the node for the same AI keeps its existing customer module; a different AI gets
        // a fresh one, so the module always belongs to the AI last started.
        if (_ai != ai)
        {
            _ai = ai;
            _customerModule = new CustomerModule(ai);
        }
    }

    //Execute is where we perform the desired behavior.
    public override ActionResult Execute(AI ai)
    {
        // Relies on Start having run first, since the module is only created there.
        _customerModule.AIModel.EmptyShoppingCart();
        return ActionResult.SUCCESS;
    }

    //Stop is called after all running has stopped on the tree, giving us a chance to clean up and prepare for next time.
    public override void Stop(AI ai)
    {
        base.Stop(ai);
    }
}
