using System.Collections.Generic;
using System.ComponentModel;

namespace BrimeNo.GerenciadorRep.Ferramentas
{
    /// <summary>
    /// BindingList que ordena pela coluna clicada na grade.
    /// </summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool _ordenada;
        private ListSortDirection _direcao;
        private PropertyDescriptor _propriedade;

        public SortableBindingList()
        {
        }

        public SortableBindingList(IList<T> lista) : base(lista)
        {
        }

        protected override bool SupportsSortingCore { get { return true; } }
        protected override bool IsSortedCore { get { return _ordenada; } }
        protected override ListSortDirection SortDirectionCore { get { return _direcao; } }
        protected override PropertyDescriptor SortPropertyCore { get { return _propriedade; } }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            List<T> itens = (List<T>)Items;
            itens.Sort((a, b) =>
            {
                int r = Comparer<object>.Default.Compare(prop.GetValue(a), prop.GetValue(b));
                return direction == ListSortDirection.Ascending ? r : -r;
            });
            _propriedade = prop;
            _direcao = direction;
            _ordenada = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            _ordenada = false;
        }
    }
}
