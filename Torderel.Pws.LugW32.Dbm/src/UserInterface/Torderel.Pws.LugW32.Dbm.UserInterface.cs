/*
 * Contract for a view that binds to a model and raises events for termination, help and
 * validation; the in modifier makes TModel contravariant.
 */
using System;

namespace Torderel.Pws.Lug.Bazi.UserInterface
{
    internal interface IView<in TModel>
        where TModel : ModelBase
    {
        void BindTo(TModel model);

        event EventHandler TerminationRequested;

        event EventHandler<UserHelpRequestedEventArgs> UserHelpRequested;

        event EventHandler ValidationRequested;
    }
}
