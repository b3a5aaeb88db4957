namespace Welrevia.ObjectModel.Models.OrderData
{
    using System;
    using System.Collections.Generic;
    using Welrevia.Utility.Collections;

    /// <summary>
    /// The errors and warnings that the check of an order found.
    /// </summary>
    [Serializable]
    public class OrderValidationList : WelreviaObservableList<OrderValidationItem>
    {

    }
}
